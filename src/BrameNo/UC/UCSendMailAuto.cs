/*
 * Sends one email without user interaction, then ends the process with an exit code that reports
 * the outcome. The constructor stores the recipients, subject, body and attachment, checks the
 * launch key, loads the stored mail settings through MailPars and calls Send. Send builds a
 * MailMsg and passes it to MailSender with those settings. The process exits with 0 when the
 * sender returns "OK", 22 on any other result, and 87 when the key does not match.
 */
using Microsoft.Identity.Client;
using BrameNo.Common;
using BrameNo.EHCommon;
using BrameNo.EHCommon.EventArgs;
using BrameNo.STCommon;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MimeKit;

namespace BrameNo.UC
{
    public class UCSendMailAuto : UserControl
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
        string defaultPriority;
        string type;
        bool enableSSL;
        string attachFile;
        string[] attachments;
        MailPars mailPars;
        private IContainer components;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Starts true and is set false on a key mismatch or a failed send; OK exposes it.
        /// </summary>
        bool ok = true;
        public UCSendMailAuto(string p, string from, string to,string bcc,string cc, string subject, string body, string host, int port, string user, string password,  bool enableSSL, string attachFile)
        {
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
            // An empty host loads the stored settings here, but the key branch below loads them
            // again in any case.
            if (host == "")
            {
                ReadMailPars();
            }
            // Only an exact match of the first argument goes on to build and send; any other value
            // ends the process with code 87.
            if (p == "LAUNCH_KEY_PLACEHOLDER")
            {
                InitializeComponent();
                ReadMailPars();
                Send();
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

            /// <summary>
            /// Copies the stored server, account, priority and type settings into the fields,
            /// replacing values passed to the constructor; Send depends on mailPars being set here.
            /// </summary>
            private void ReadMailPars()
        {
            mailPars = new MailPars(true);
            host = mailPars.Host;
            port = mailPars.Port;
            enableSSL = mailPars.SSL;
            from = mailPars.Email;
            user = mailPars.Username;
            password = mailPars.Psw;
            defaultPriority = mailPars.DefaultPriority;
            type = mailPars.Type;
        }
        /// <summary>
        /// Runs as async void, so the constructor returns before the send finishes, and the process
        /// ends from inside this method. Server and account details come from mailPars, not from
        /// the fields.
        /// </summary>
        private async void Send()
        {
            MailMsg mailMsg = new MailMsg();
            mailMsg.ToList = to;
            mailMsg.CCList = cc;
            mailMsg.BCCList = bcc;
            mailMsg.Subject = subject;
            mailMsg.Body = body;
            mailMsg.AttachmentsList = attachFile;
            SendInfo sendInfo = new SendInfo();
            // The handler is empty, so progress reports from the sender are ignored.
            sendInfo.SendInfoH += SendInfo_SendInfoH;
                string ret = await MailSender.SendMailMsg(sendInfo,mailPars,mailMsg);
                // Only the exact string "OK" counts as success.
                if (ret == "OK")
                {
                    ok = true;
                    Environment.Exit(0);
                }
                else
                {
                    ok = false;
                    Environment.Exit(22);
                }
        }
        private void SendInfo_SendInfoH(object sender, SendInfoEventArgs e)
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.openFileDialog1 = new OpenFileDialog();

            this.SuspendLayout();
            // 
            // UCSendMailAuto
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.MinimumSize = new System.Drawing.Size(150, 150);
            this.Name = "UCSendMailAuto";
            this.Tag = "A";
            this.ResumeLayout(false);
        }
    }
}
