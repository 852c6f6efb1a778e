/*
 * Opens a given URL in Microsoft Edge when the control loads, then closes the main form and ends
 * the process. The load handler calls OpenURLMicrosoftEdge, which checks the passphrase, shows
 * progress in the label and launches the browser through the microsoft-edge: URI scheme.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using BrameNo;

namespace BrameNo.UC
{ 
    public partial class UCStartMicrosoftEdgeUrl : UserControl
    {
        FMain fMain;

        string p = "";
        
        string versija = "";

        string url = "";

        bool ok = true;

        public UCStartMicrosoftEdgeUrl(FMain fMain, string p, string versija, string url)
        {
            this.fMain = fMain;
           
            this.p = p;
            
            this.versija = versija;

            this.url = url;

            InitializeComponent();
        }

        public string OpenURLMicrosoftEdge()
        {
            string errMsg;
            string errMsgLg;
            // A wrong passphrase returns an empty string just as success does, so callers must
            // check OK to tell the two apart.
            if (p == "LAUNCH_PASSPHRASE_PLACEHOLDER")
            {
                errMsgLg = "";
                try
                {
                    lblMSG.Text = Program.TranslateText("OPENING", "Atidaromas") + " Microsoft Edge...\n\n" + url;
                    // Refresh repaints the label at once, so the text shows before Process.Start
                    // runs on the same thread.
                    lblMSG.Refresh();
                    Process.Start("microsoft-edge:" + url);
                    lblMSG.Text = Program.TranslateText("OPEN", "Atidarytas") + " Microsoft Edge\n\n" + url;
                    lblMSG.Refresh();
                    ok = true;
                    errMsg = errMsgLg;
                }
                catch (Exception exc)
                {
                    // errMsgLg is still empty here, so the result is just the exception text.
                    errMsgLg += exc.Message;
                    ok = false;
                    errMsg = errMsgLg;
                }
            }
            else
            { 
                ok = false; 
                return ""; 
            }
            return errMsg;
        }

        private void UCStartMicrosoftEdgeUrl_Load(object sender, EventArgs e)
        {
            OpenURLMicrosoftEdge();
            this.fMain.Close();
            // The process ends with code 0 in every case, including a failed launch or a wrong
            // passphrase.
            Environment.Exit(0);
        }

        public bool OK
        {
            get { return ok; }
        }
    }
}
