/*
 * Hosts a mail compose panel. The constructors store the message fields, fill the To, CC, BCC,
 * Subject, Body and attachment controls, then load stored server settings into a shared
 * STCommon.MailPars, which also sets the shown sender and default priority. On load, each
 * control's caption is replaced from Program.getDictionary, using the control's Tag as the key.
 * Send builds an STCommon.MailMsg from the controls and awaits MailSender.SendMailMsg, while a
 * SendInfo event feeds progress text and any changed sender address back into the panel. The ok
 * flag set by the send picks the process exit code when Cancel is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrameNo.Common;

namespace BrameNo.UC
{
    public partial class UCSendMail : UserControl
    {
        private FMain parentForm;
        private string from;
        private string to;
        private string bcc;
        private string cc;
        private string subject;
        private string body;
        private string host;
        private int port;
        private string user;
        private string password;
        private string defHost = "";
        private string defPort = "";
        private bool defSSL = true;
        private string defClientID = "";
        private string defTenantID = "";
        private string defaultPriority;
        private string type;
        private bool enableSSL;
        private bool ok;
        private string attachFile;
        private string[] attachments;
        /// <summary>
        /// Shared settings object: filled by ReadMailPars, passed to MailSender on send, and
        /// updated and saved by the SendInfo handler.
        /// </summary>
        private STCommon.MailPars mailPars;

        /// <summary>
        /// Builds the control only when p equals the fixed string; any other value ends the process
        /// with exit code 87 before InitializeComponent, so ReadMailPars is reached only once the
        /// controls exist. Port starts at 25 and SSL off, but ReadMailPars then overwrites host,
        /// port, SSL, sender, user and password with the stored settings.
        /// </summary>
        public UCSendMail(string p, string from, string to, string bcc, string cc, string subject, string body, string attachFile, FMain parentForm)
        {
            this.parentForm = parentForm;
            this.from = from;
            this.to = to;
            this.bcc = bcc;
            this.cc = cc;
            this.subject = subject;
            this.body = body;
            this.host = "";
            this.port = 25;
            this.user = "";
            this.password = "";
            this.enableSSL = false;
            this.attachFile = attachFile;
            if (p == "LAUNCH_KEY_PLACEHOLDER")
            {
                InitializeComponent();
                FillControls();
            }
            else
            {
                ok = false;
                Environment.Exit(87);
            }
            ReadMailPars();
        }

        /// <summary>
        /// Follows the same order as the shorter constructor. The host, port, user, password and
        /// SSL arguments sit in fields only until ReadMailPars replaces them with the stored
        /// values.
        /// </summary>
        public UCSendMail(string p, string from, string to, string bcc, string cc, string subject, string body, string host, int port, string user, string password, bool enableSSL, string attachFile, FMain parentForm)
        {
            this.parentForm = parentForm;
            this.from = from;
            this.to = to;
            this.bcc = bcc;
            this.cc = cc;
            this.subject = subject;
            this.body = body;
            this.host = host;
            this.port = port;
            this.user = user;
            this.password = password;
            this.enableSSL = enableSSL;
            this.attachFile = attachFile;
            if (p == "LAUNCH_KEY_PLACEHOLDER")
            {
                InitializeComponent();
                FillControls();
            }
            else
            {
                ok = false;
                Environment.Exit(87);
            }
            ReadMailPars();
        }

        /// <summary>
        /// Focus goes to Send before captions are translated, so the keyboard starts on the Send
        /// button.
        /// </summary>
        private void UCSendMail_Load(object sender, EventArgs e)
        {
            btnSend.Focus();
            ReadFromFile();
        }

        /// <summary>
        /// Walks three levels of the control tree: the panel's children, their children and
        /// grandchildren, e.g. gbxMessage, then flpPriority, then rbtnHighPriority. Anything nested
        /// deeper is not translated. A control's Tag is the dictionary key for its Text, e.g.
        /// btnSend's "SEND". A missing key or a null dictionary leaves the designer text in place.
        /// </summary>
        private void ReadFromFile()
        {
            foreach (Control contr1 in Controls)
            {
                if (contr1.Tag != null)
                {
                    string key1 = contr1.Tag.ToString();
                    string value1 = "";
                    if (Program.getDictionary() != null && Program.getDictionary().TryGetValue(key1, out value1))
                    { contr1.Text = value1; }
                    // Tooltips are swapped only for controls that already carry a non-empty
                    // tooltip, looked up under the Tag plus "_TOOLTIP".
                    if (toolTip1.GetToolTip(contr1) != "")
                    {
                        string value1t = "";
                        if (Program.getDictionary() != null && Program.getDictionary().TryGetValue(key1 + "_TOOLTIP", out value1t))
                        { toolTip1.SetToolTip(contr1, value1t); }
                    }
                }
                if (contr1.Controls.Count > 0)
                {
                    foreach (Control contr2 in contr1.Controls)
                    {
                        if (contr2.Tag != null)
                        {
                            string key2 = contr2.Tag.ToString();
                            string value2 = "";
                            if (Program.getDictionary() != null && Program.getDictionary().TryGetValue(key2, out value2))
                            { contr2.Text = value2; }
                            if (toolTip1.GetToolTip(contr2) != "")
                            {
                                string value2t = "";
                                if (Program.getDictionary() != null && Program.getDictionary().TryGetValue(key2 + "_TOOLTIP", out value2t))
                                { toolTip1.SetToolTip(contr2, value2t); }
                            }
                        }
                        if (contr2.Controls.Count > 0)
                        {
                            foreach (Control contr3 in contr2.Controls)
                            {
                                if (contr3.Tag != null)
                                {
                                    string key3 = contr3.Tag.ToString();
                                    string value3 = "";
                                    if (Program.getDictionary() != null && Program.getDictionary().TryGetValue(key3, out value3))
                                    { contr3.Text = value3; }
                                    if (toolTip1.GetToolTip(contr3) != "")
                                    {
                                        string value3t = "";
                                        if (Program.getDictionary() != null && Program.getDictionary().TryGetValue(key3 + "_TOOLTIP", out value3t))
                                        { toolTip1.SetToolTip(contr3, value3t); }
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// True only after the most recent send returned OK; a later failed retry sets it back to
        /// false.
        /// </summary>
        public bool OK 
        { 
            get { return ok; } 
        }

        /// <summary>
        /// Rebuilds mailPars from stored settings on each call, so it runs after construction and
        /// again after the settings dialog closes.
        /// </summary>
        private void ReadMailPars()
        {
            mailPars = new STCommon.MailPars(true);
            host = mailPars.Host;
            port = mailPars.Port;
            enableSSL = mailPars.SSL;
            from = mailPars.Email;
            user = mailPars.Username;
            password = mailPars.Psw;
            defaultPriority = mailPars.DefaultPriority;
            type = mailPars.Type;

            tbxProvider.Text = Providers.GetProviderString(type);

            // Any value other than HIGH or LOW, compared case-insensitively, selects Normal; e.g.
            // "high" checks High. Each call resets the priority buttons to the stored default,
            // discarding a choice made in the form.
            switch (defaultPriority.ToUpper())
            {
                case "HIGH":
                    rbtnHighPriority.Checked = true;
                    break;
                case "LOW":
                    rbtnLowPriority.Checked = true;
                    break;
                case "NORMAL":
                    rbtnNormalPriority.Checked = true;
                    break;
                default:
                    rbtnNormalPriority.Checked = true;
                    break;
            }

            // The server, user and password boxes are hidden in the designer, so only the provider
            // and sender are visible.
            tbxHostPortSSL.Text = mailPars.HostPortSSL;
            tbxUser.Text = mailPars.UserInfo;
            pbxPsw.Text = mailPars.PswInfo;
            tbxFrom.Text = mailPars.Email;

        }

        /// <summary>
        /// Shows the constructor arguments in the editable fields. The attachment string is split
        /// on ';', so "a.txt;b.pdf" gives two list entries, and an empty string gives none.
        /// </summary>
        private void FillControls()
        {
            tbxTo.Text = to;
            tbxCC.Text = cc;
            tbxBCC.Text = bcc;
            tbxSubject.Text = subject;
            rtbxBody.Text = body;
            if (attachFile != "")
            {
                attachments = attachFile.Split(';');
                for (int i = 0; i < attachments.Length; i++) { lbxAttachments.Items.Add(attachments[i]); }
            }
        }

        /// <summary>
        /// Closes the owning form, then ends the whole process: code 0 after a successful send, and
        /// 1223 otherwise, including when nothing was sent.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (parentForm != null) ((Form)parentForm).Close();
            if (ok) { Environment.Exit(0); } else { Environment.Exit(1223); }
        }

        /// <summary>
        /// Copies the form into a new MailMsg at click time, so edits made after the click do not
        /// affect this send.
        /// </summary>
        private async void btnSend_Click(object sender, EventArgs e)
        {
            string info;
            STCommon.MailMsg mailMsg = new STCommon.MailMsg();
            mailMsg.ToList = tbxTo.Text;
            mailMsg.CCList = tbxCC.Text;
            mailMsg.BCCList = tbxBCC.Text;
            mailMsg.Subject = tbxSubject.Text;
            mailMsg.Body = rtbxBody.Text;
            // The Priority string mirrors the radio buttons; the empty-string branch is reached
            // only if none is checked.
            if (rbtnHighPriority.Checked) { mailMsg.Priority = "HIGH"; }
            else if (rbtnLowPriority.Checked) { mailMsg.Priority = "LOW"; }
            else if (rbtnNormalPriority.Checked) { mailMsg.Priority = "NORMAL"; }
            else { mailMsg.Priority = ""; }
            // An empty list sends Attachments as null rather than as a zero-length array. Entries
            // are passed as path strings in list order.
            if (lbxAttachments.Items.Count > 0)
            {
                mailMsg.Attachments = new string[lbxAttachments.Items.Count];
                for (int i = 0; i < lbxAttachments.Items.Count; i++)
                { mailMsg.Attachments[i] = lbxAttachments.Items[i].ToString(); }
            }
            else
            { mailMsg.Attachments = null; }

            // A new SendInfo per click keeps handlers from stacking up across retries.
            EHCommon.SendInfo sendInfo = new BrameNo.EHCommon.SendInfo();
            sendInfo.SendInfoH += new EHCommon.SendInfo.SendInfoHandler(sendInfo_SendInfoH);

            // Send stays disabled while the message goes out, and after a success, so a second
            // click cannot send it again.
            btnSend.Enabled = false;
            // Only the exact string "OK" counts as success; any other result is shown to the user
            // as the error text.
            info = await MailSender.SendMailMsg(sendInfo, mailPars, mailMsg);
            if (info != "OK")
            {
                ok = false;
                btnSend.Enabled = true;
                rtbxInfo.Text = info;
                rtbxInfo.BackColor = Color.LightPink;
            }
            else
            {
                // On success the info box only turns green and keeps the last progress text from
                // the handler. Send is hidden and Cancel is relabelled to close the window, and
                // Cancel now exits with code 0.
                ok = true;
                rtbxInfo.BackColor = Color.LightGreen;
                btnSend.Visible = false;
                btnCancel.Text = Program.TranslateText("CLOSEW", "Uždaryti langą");
                btnCancel.Focus();
            }
        }

        /// <summary>
        /// Handles two kinds of SendInfo event. SetEmail events replace the sender in the box and
        /// in mailPars and save it, so the new address persists; other events show progress text.
        /// Refresh repaints the box at once instead of waiting for the next paint.
        /// </summary>
        void sendInfo_SendInfoH(object sender, EHCommon.EventArgs.SendInfoEventArgs e)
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
                rtbxInfo.Refresh();
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so the click then does nothing.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lbxAttachments.SelectedIndex >= 0) lbxAttachments.Items.RemoveAt(lbxAttachments.SelectedIndex);
        }

        /// <summary>
        /// Appends the chosen path; no duplicate check is made, so the same file can be added more
        /// than once.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.CheckFileExists) 
                    lbxAttachments.Items.Add(openFileDialog1.FileName);
                else
                    MessageBox.Show(Program.TranslateText("FNF", "Nerastas failas"), Program.TranslateText("MES", "Pranešimas"));
            }
        }

        /// <summary>
        /// Double-clicking an entry lets the user pick a replacement file, which takes the same
        /// position in the list.
        /// </summary>
        private void lbxAttachments_DoubleClick(object sender, EventArgs e)
        {
            if (lbxAttachments.SelectedIndex >= 0)
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (openFileDialog1.CheckFileExists)
                        lbxAttachments.Items[lbxAttachments.SelectedIndex] = openFileDialog1.FileName;
                    else
                        MessageBox.Show(Program.TranslateText("FNF", "Nerastas failas"), Program.TranslateText("MES", "Pranešimas"));
                }
        }

        /// <summary>
        /// The dialog is modal, so ReadMailPars runs only after it closes, reloading provider,
        /// sender and default priority from whatever the dialog saved.
        /// </summary>
        private void btnChangeMailSettings_Click(object sender, EventArgs e)
        {
            FMailParameters fMailParameters = new FMailParameters();
            fMailParameters.ShowDialog();
            fMailParameters.Dispose();
            ReadMailPars();
        }

    }
}
