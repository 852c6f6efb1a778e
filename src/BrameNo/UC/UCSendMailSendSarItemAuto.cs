/*
 * Sends every queued mail row for one ID without user interaction, then ends the process. The
 * constructor checks a fixed passphrase and an assembly version prefix. It then loads server
 * settings into mailPars before FillControls reads the rows, because each send and each result
 * update use those settings. Each row becomes a MailMsg that MailSender sends, and the outcome is
 * written back for that row through the same table adapter. Every path ends in Environment.Exit
 * with its own code.
 */
using BrameNo.Common;
using BrameNo.DataAccess.UCSendMailSendSarItem.dsMailSendSarTableAdapters;
using BrameNo.EHCommon;
using BrameNo.EHCommon.EventArgs;
using BrameNo.STCommon;
using System;
using System.Windows.Forms;
using static BrameNo.DataAccess.UCSendMailSendSarItem.dsMailSendSar;

namespace BrameNo.UC
{
    public partial class UCSendMailSendSarItemAuto : UserControl
    {
        string from;
        string to;
        string bcc;
        string cc;
        string subject;
        string body;
        string host;
        int port;
        string user;
        string password;
        bool enableSSL;
        string attachFile;
        string[] attachments;
        string MSendSarID;
        string connString;
        long mailSendSarID;
        MailPars mailPars;
        MailSendInitSelTableAdapter ta;
        /// <summary>
        /// Starts true and is set false on a failed check, on missing data or on any failed send;
        /// it is read through OK.
        /// </summary>
        bool ok = true;

        public UCSendMailSendSarItemAuto(string p, string version, string connString, long mailSendSarID)
        {
            this.connString = connString;
            this.mailSendSarID = mailSendSarID;
            if (p == "LAUNCH_PASSPHRASE_PLACEHOLDER")
            {
                if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().ToString().StartsWith(version))
                {
                    // The order matters: FillControls passes and logs mailPars, which stays null
                    // until ReadMailPars runs.
                    ReadMailPars();
                    FillControls();
                }
                else
                {
                    MessageBox.Show(Program.TranslateText("INVALIDVERSION", "Netinkama FendezoMail.exe versija. Būtina atnaujinti FendezoMail.exe."),
                        Program.TranslateText("FENDEZO", "Fendezo el. laiško siuntimas"));
                    ok = false;
                    Environment.Exit(4062);
                }
            }
            else
            {
                ok = false;
                Environment.Exit(87);
            }
        }

        public bool OK
        {
            get { return ok; }
        }

        void ReadMailPars()
        {
            mailPars = new MailPars(true);
            host = mailPars.Host;
            port = mailPars.Port;
            enableSSL = mailPars.SSL;
            from = mailPars.Email;
            user = mailPars.Username;
            password = mailPars.Psw;
        }

        /// <summary>
        /// Because this method is async void, it runs synchronously up to the first await, and then
        /// the constructor returns. The remaining rows are sent afterwards, one at a time, each
        /// awaited before the next.
        /// </summary>
        private async void FillControls()
        {
            ta = new MailSendInitSelTableAdapter();
            ta.Connection = new System.Data.SqlClient.SqlConnection(connString);            
            MailSendInitSelDataTable dt = new MailSendInitSelDataTable();
            // The long ID is narrowed to int for the query, and each returned row is one message
            // to send.
            dt = ta.GetData((int)mailSendSarID);
            if (dt != null && dt.Count > 0)
            {
                ok = true;
                for (int i = 0; i < dt.Count; i++)
                {
                    // Kept as text and parsed back to int for the result update, so a non-numeric
                    // value would throw at int.Parse.
                    MSendSarID = dt[i]["MailSendSarID"].ToString();
                    MailMsg mailMsg = new MailMsg();                    
                    mailMsg.ToList = dt[i]["Recipients"].ToString();
                    mailMsg.CCList = dt[i]["CC"].ToString();
                    mailMsg.BCCList = dt[i]["BCC"].ToString();
                    mailMsg.Subject = dt[i]["Subject"].ToString();
                    mailMsg.Body = dt[i]["Message"].ToString();
                    mailMsg.AttachmentsList = dt[i]["AttachPath"].ToString();
                    SendInfo sendInfo = new SendInfo();
                    sendInfo.SendInfoH += new SendInfo.SendInfoHandler(sendInfo_SendInfoH);
                    string error = await MailSender.SendMailMsg(sendInfo, mailPars, mailMsg);
                    // Any result other than "OK" means the send failed. Both branches record the
                    // time, the message and the server settings used, with the two flags swapped.
                    if (error != "OK")
                    {
                        ta.MailSendRezUpd((int)int.Parse(MSendSarID), (DateTime)DateTime.Now, error, (bool?)true, (bool?)false, mailPars.Email, mailPars.Host, mailPars.Username, mailPars.SSL, mailPars.Port);
                        ok = false;
                    }
                    else
                    {
                        ta.MailSendRezUpd((int)int.Parse(MSendSarID), (DateTime)DateTime.Now, error, (bool?)false, (bool?)true, mailPars.Email, mailPars.Host, mailPars.Username, mailPars.SSL, mailPars.Port);
                    }                        
                }
                // Reached once all rows are processed, so the exit code is 0 even when some sends
                // failed; those failures show only in the updated rows.
                Environment.Exit(0); 
            }
            else
            {                
                    MessageBox.Show(Program.TranslateText("NODATA", "Negauti duomenys iš duomenų bazės"),
                        Program.TranslateText("FENDEZO", "Fendezo el. laiško siuntimas"));
                    ok = false;
                    Environment.Exit(13);                                    
            }

        }

        private void sendInfo_SendInfoH(object sender, SendInfoEventArgs e)
        {
        }
    }
}
