/*
 * Loads one stored outgoing-mail record by its ID from the database, shows it for editing and
 * sends it. The constructor checks a launch argument and the assembly version, then builds the
 * controls, fills them through FillControls and loads the server settings with ReadMailPars. On
 * Load, control texts are replaced by dictionary entries looked up by each control's Tag. A send
 * first writes the edited fields back to the record (MailInfoUpdate), awaits MailSender and then
 * stores the outcome (MailRezUpd). Both writes reuse the adapter created in FillControls, so
 * FillControls must run before any send; the ok flag, read through OK, reports how things ended.
 */
using BrameNo.Common;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BrameNo.DataAccess.UCSendMailSendSarItem.dsMailSendSarTableAdapters;
using static BrameNo.DataAccess.UCSendMailSendSarItem.dsMailSendSar;

namespace BrameNo.UC
{
    public partial class UCSendMailSendSarItem : UserControl
    {
        readonly FMain parentForm;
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
        string priority;
        Boolean enableSSL;
        string attachFile;
        string[] attachments;
        /// <summary>
        /// Server settings used for sending and for storing the result; replaced on every
        /// ReadMailPars call, and its Email may be changed and saved by sendInfo_SendInfoH during a
        /// send.
        /// </summary>
        STCommon.MailPars mailPars;
        /// <summary>
        /// Starts true; set false on every exit path and on a failed send, and back to true on a
        /// successful one.
        /// </summary>
        Boolean ok = true;
        readonly string connString;
        /// <summary>
        /// Created in FillControls with its own connection and reused by MailInfoUpdate and
        /// MailRezUpd.
        /// </summary>
        MailSendInitSelTableAdapter ta;
        /// <summary>
        /// Cast to int at each adapter call, so in the default unchecked context an ID above
        /// int.MaxValue wraps, e.g. 2147483648 becomes -2147483648.
        /// </summary>
        readonly long mailSendSarID;

        /// <summary>
        /// Controls are built and filled only when p equals the fixed key and the assembly version
        /// starts with version; otherwise a message may be shown and the process exits.
        /// </summary>
        public UCSendMailSendSarItem(string p, string version, string connString, long mailSendSarID, FMain parentForm)
        {
            this.parentForm = parentForm;
            this.connString = connString;
            this.mailSendSarID = mailSendSarID;
            if (p == "LAUNCH_KEY_PLACEHOLDER")
            {
                if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().ToString().StartsWith(version) == true)
                {
                    InitializeComponent();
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
                Environment.Exit(0087);
            }
            // Reached only when both checks passed, because Environment.Exit does not return; it
            // writes into text boxes that InitializeComponent created.
            ReadMailPars();
        }

        private void UCSendMail_Load(object sender, EventArgs e)
        {
            btnSend.Focus();
            // Runs at Load rather than in the constructor, so the translated texts overwrite the
            // designer texts.
            ReadFromFile();
        }

        /// <summary>
        /// Versti nuskaitytus valdiklius iš konfigūracinio failo language.ini
        /// </summary>
        private void ReadFromFile()
        {
            // Only two levels are visited, top-level controls and their direct children; a control
            // nested deeper, such as a radio button inside flpPriority inside gbxMessage, keeps
            // its designer text.
            foreach (Control c in Controls)
            {
                if (c.Tag != null)
                {
                    string key = c.Tag.ToString();
                    string value = "";

                    // A Tag with no dictionary entry leaves the control's text unchanged.
                    if (Program.getDictionary().TryGetValue(key, out value))
                    {
                        c.Text = value;
                    }
                }
                if (c.Controls.Count > 0)
                {
                    foreach (Control ci in c.Controls)
                    {
                        if (ci.Tag != null)
                        {
                            string key = ci.Tag.ToString();
                            string value = "";

                            if (Program.getDictionary().TryGetValue(key, out value))
                            {
                                ci.Text = value;
                            }
                        }
                    }
                }
            }
        }

        public Boolean OK
        {
            get
            {
                return ok;
            }
        }

        /// <summary>
        /// Perskaityti iš konfigūracinio failo pašto siuntimo parametrus
        /// </summary>
        private void ReadMailPars()
        {
            // A new settings object is built on each call, which is how
            // btnChangeMailSettings_Click picks up whatever the settings dialog left behind.
            mailPars = new STCommon.MailPars(true);
            host = mailPars.Host;
            port = mailPars.Port;
            enableSSL = mailPars.SSL;
            from = mailPars.Email;
            user = mailPars.Username;
            password = mailPars.Psw;
            // These boxes show the display strings HostPortSSL, UserInfo and PswInfo, not the raw
            // values used for sending.
            tbxHostPortSSL.Text = mailPars.HostPortSSL;
            tbxUser.Text = mailPars.UserInfo;
            pbxPsw.Text = mailPars.PswInfo;
            tbxFrom.Text = mailPars.Email;

        }

        /// <summary>
        /// Užpildyti formos laukus duomenų bazėje jau esančiais duomenimis
        /// </summary>
        private void FillControls()
        {
            ta = new MailSendInitSelTableAdapter();
            ta.Connection = new SqlConnection(connString);

            MailSendInitSelDataTable mailSendInitSelData = new MailSendInitSelDataTable();

            mailSendInitSelData = ta.GetData((int)mailSendSarID);

            // Only the first row is used; an empty or null result shows a message and exits the
            // process.
            if ((mailSendInitSelData != null) && (mailSendInitSelData.Count > 0))
            {
                to = mailSendInitSelData[0]["Recipients"].ToString();
                cc = mailSendInitSelData[0]["CC"].ToString();
                bcc = mailSendInitSelData[0]["BCC"].ToString();
                subject = mailSendInitSelData[0]["Subject"].ToString();
                body = mailSendInitSelData[0]["Message"].ToString();
                attachFile = mailSendInitSelData[0]["AttachPath"].ToString();
                // Any exception while reading Priority falls back to NORMAL.
                try
                {
                    priority = mailSendInitSelData[0]["Priority"].ToString();
                }
                catch
                {
                    priority = "NORMAL";
                }
            }
            else
            {
                MessageBox.Show(Program.TranslateText("NODATA", "Negauti duomenys iš duomenų bazės"), 
                    Program.TranslateText("FENDEZO", "Fendezo el. laiško siuntimas"));
                ok = false;
                Environment.Exit(0013);
            }

            tbxTo.Text = to;
            tbxCC.Text = cc;
            tbxBCC.Text = bcc;
            tbxSubject.Text = subject;
            rtbxBody.Text = body;
            // "a.pdf;b.txt" gives two list items; "a.pdf;" also adds an empty trailing item.
            if (attachFile != "")
            {
                attachments = attachFile.Split(new Char[] { ';' });
                for (int i = 0; i < attachments.Length; i++)
                {
                    lbxAttachments.Items.Add(attachments[i]);
                }
            }
            // Compared in upper case, so "high" selects High; any other value, including an empty
            // one, selects Normal.
            if (priority.ToUpper() == "HIGH")
                rbtnHighPriority.Checked = true;
            else if (priority.ToUpper() == "LOW")
                rbtnLowPriority.Checked = true;
            else
                rbtnNormalPriority.Checked = true;
        }

        /// <summary>
        /// After a successful send this button is relabelled as the close button, so closing still
        /// sets ok to false and exits with the same code.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ok = false;
            if (parentForm != null)
            {
                parentForm.Close();
            }
            Environment.Exit(1223);
        }

        /// <summary>
        /// The message is built from the current field values, not from the loaded ones, so the
        /// user's edits are what goes out.
        /// </summary>
        private async void btnSend_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            STCommon.MailMsg msg = new STCommon.MailMsg
            {
                ToList = tbxTo.Text,
                CCList = tbxCC.Text,
                BCCList = tbxBCC.Text,
                Subject = tbxSubject.Text,
                Body = rtbxBody.Text
            };
            if (lbxAttachments.Items.Count > 0)
            {
                // Paths are copied in list order; with no items Attachments is null rather than an
                // empty array.
                msg.Attachments = new string[lbxAttachments.Items.Count];
                for (int i = 0; i < lbxAttachments.Items.Count; i++)
                {
                    msg.Attachments[i] = lbxAttachments.Items[i].ToString();
                }
            }
            else
            {
                msg.Attachments = null;
            }
            if (rbtnHighPriority.Checked)
            {
                msg.Priority = "HIGH";
            }
            else if (rbtnLowPriority.Checked)
            {
                msg.Priority = "LOW";
            }
            else if (rbtnNormalPriority.Checked)
            {
                msg.Priority = "NORMAL";
            }
            else
            {
                msg.Priority = "";
            }

            EHCommon.SendInfo sendInfo = new EHCommon.SendInfo();
            // The handler relays progress text to rtbxInfo and sender-address changes to tbxFrom
            // and mailPars.
            sendInfo.SendInfoH += new EHCommon.SendInfo.SendInfoHandler(sendInfo_SendInfoH);

            // The edits are saved before sending, so the record keeps them even when the send
            // fails.
            MailInfoUpdate();

            // Send stays disabled while the mail goes out, and after a success, so a second
            // click cannot send it again.
            btnSend.Enabled = false;
            // The await returns control to the UI thread while sending, so the SendInfo events can
            // update rtbxInfo meanwhile.
            string rez = await BrameNo.Common.MailSender.SendMailMsg(sendInfo, mailPars, msg);

            // Any result other than exactly "OK" is treated as error text, shown in rtbxInfo and
            // stored with the error flag set.
            if (!(rez == "OK"))
            {
                ok = false;
                btnSend.Enabled = true;
                Cursor.Current = Cursors.Default;
                rtbxInfo.Text = rez;
                MailRezUpd(false, true, rez, mailPars.Email, mailPars.Host, mailPars.Username, mailPars.SSL, mailPars.Port);
                rtbxInfo.BackColor = Color.LightPink;
            }
            else
            {
                ok = true;
                Cursor.Current = Cursors.Default;
                MailRezUpd(true, false, rez, mailPars.Email, mailPars.Host, mailPars.Username, mailPars.SSL, mailPars.Port);
                rtbxInfo.BackColor = Color.LightGreen;
                // Send is hidden after success, leaving only the close button.
                btnSend.Visible = false;
                btnCancel.Text = Program.TranslateText("CLOSEW", "Uždaryti langą");
                btnCancel.Focus();
            }

        }

        /// <summary>
        /// Writes the edited fields back to the record before a send; a failure only shows a
        /// message, and the send still goes ahead.
        /// </summary>
        private void MailInfoUpdate()
        {
            try
            {
                // Joins paths with ';', the same format FillControls splits: items "a.pdf" and
                // "b.txt" give "a.pdf;b.txt", and no items give "".
                string attstr = "";
                for (int i = 0; i < lbxAttachments.Items.Count; i++)
                {
                    if (attstr.Length > 0)
                    {
                        attstr = attstr + ";" + lbxAttachments.Items[i].ToString();
                    }
                    else
                    {
                        attstr = lbxAttachments.Items[i].ToString();
                    }
                }
                string Priority;
                Priority = "NORMAL";
                if (rbtnHighPriority.Checked)
                {
                    Priority = "HIGH";
                }
                else if (rbtnNormalPriority.Checked)
                {
                    Priority = "NORMAL";
                }
                else if (rbtnLowPriority.Checked)
                {
                    Priority = "LOW";
                }
                else
                {
                    Priority = "NORMAL";
                }
                ta.MailSendInfoUpd((int)mailSendSarID, tbxTo.Text, tbxCC.Text, tbxBCC.Text, tbxSubject.Text, rtbxBody.Text, attstr, Priority);
            }
            catch (SystemException e1)
            {
                MessageBox.Show(Program.TranslateText("ERRFDATA", "Klaida išsaugant laukus duomenų bazėje: ") + e1.Message,
                    Program.TranslateText("FENDEZO", "Fendezo el. laiško siuntimas"));
            }

        }

        /// <summary>
        /// Stores the send time, result text, sent and error flags, and the settings used; database
        /// errors are shown, not rethrown.
        /// </summary>
        private void MailRezUpd(Boolean isSent, Boolean isError, string errMessage, string sentFromEmail, string sentFromHostname, 
            string sentUsingUsername, Boolean? sentUsingSSL, int? sentUsingPort)
        {
            try
            {

                ta.MailSendRezUpd((int)mailSendSarID, DateTime.Now, errMessage, isError, isSent, sentFromEmail, sentFromHostname, sentUsingUsername, sentUsingSSL, sentUsingPort);
            }
            catch (SystemException e1)
            {
                MessageBox.Show(Program.TranslateText("ERRSRDATA", "Klaida išsaugant siuntimo rezultatus duomenų bazėje: ") + e1.Message,
                    Program.TranslateText("FENDEZO", "Fendezo el. laiško siuntimas"));
            }

        }

        /// <summary>
        /// Raised during MailSender.SendMailMsg; SetEmail distinguishes a sender-address change,
        /// which is saved to the settings, from a progress line.
        /// </summary>
        private void sendInfo_SendInfoH(object sender, EHCommon.EventArgs.SendInfoEventArgs e)
        {
            if (e.SetEmail)
            {
                tbxFrom.Text = e.Email;
                mailPars.Email = e.Email;
                mailPars.Save();
            }
            else
            {
                rtbxInfo.Text = e.Text;
                // Refresh repaints at once so each progress line is visible during the send.
                rtbxInfo.Refresh();
            }
        }

        /// <summary>
        /// Pasalinti pažymėtą parametrą iš prisegtukų sąrašo
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the click does nothing then.
            if(lbxAttachments.SelectedIndex >= 0)
            {
                lbxAttachments.Items.RemoveAt(lbxAttachments.SelectedIndex);
            }
        }

        /// <summary>
        /// Pridėti prie prisegtukų sąrašo pasirinktą failą
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.CheckFileExists == true)
                {
                    // The same path can be added more than once; each copy becomes a separate
                    // entry.
                    lbxAttachments.Items.Add(openFileDialog1.FileName);
                }
                else
                {
                    MessageBox.Show(Program.TranslateText("FNF", "Nerastas failas"),
                    Program.TranslateText("MES", "Pranešimas"));
                }
            }
        }

        /// <summary>
        /// Pakeisti pažymėto failo kelią iš prisegtukų sąrašo
        /// </summary>
        private void lbxAttachments_DoubleClick(object sender, EventArgs e)
        {
            // Replaces the selected path in place, keeping its position in the list; with no
            // selection the dialog is not opened.
            if (lbxAttachments.SelectedIndex >= 0)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (openFileDialog1.CheckFileExists == true)
                    {
                        lbxAttachments.Items[lbxAttachments.SelectedIndex] = openFileDialog1.FileName;
                    }
                    else
                    {
                        MessageBox.Show(Program.TranslateText("FNF", "Nerastas failas"),
                        Program.TranslateText("MES", "Pranešimas"));
                    }
                }
            }

        }

        private void btnChangeMailSettings_Click(object sender, EventArgs e)
        {
            // Modal; it is disposed right after it closes, and the settings are then read again
            // into mailPars and the text boxes.
            FMailParameters f = new FMailParameters();
            f.ShowDialog();
            f.Dispose();
            ReadMailPars();
        }
        
    }
}
