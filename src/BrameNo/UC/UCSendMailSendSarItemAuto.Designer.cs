namespace BrameNo.UC
{
    partial class UCSendMailSendSarItemAuto
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            rtbxInfo = new System.Windows.Forms.RichTextBox();
            btnSend = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            lblKitaInfo = new System.Windows.Forms.Label();
            gbxServer = new System.Windows.Forms.GroupBox();
            tbxUser = new System.Windows.Forms.TextBox();
            lblUser = new System.Windows.Forms.Label();
            chxSSL = new System.Windows.Forms.CheckBox();
            lblPort = new System.Windows.Forms.Label();
            tbxPort = new System.Windows.Forms.TextBox();
            lblHost = new System.Windows.Forms.Label();
            tbxHost = new System.Windows.Forms.TextBox();
            gbxMessage = new System.Windows.Forms.GroupBox();
            btnRemove = new System.Windows.Forms.Button();
            btnAdd = new System.Windows.Forms.Button();
            lbxAttachments = new System.Windows.Forms.ListBox();
            tbxSubject = new System.Windows.Forms.TextBox();
            tbxCC = new System.Windows.Forms.TextBox();
            tbxBCC = new System.Windows.Forms.TextBox();
            tbxTo = new System.Windows.Forms.TextBox();
            tbxFrom = new System.Windows.Forms.TextBox();
            rtbxBody = new System.Windows.Forms.RichTextBox();
            lblAttachment = new System.Windows.Forms.Label();
            lblBody = new System.Windows.Forms.Label();
            lblSubject = new System.Windows.Forms.Label();
            lblCC = new System.Windows.Forms.Label();
            lblBCC = new System.Windows.Forms.Label();
            lblTo = new System.Windows.Forms.Label();
            lblFrom = new System.Windows.Forms.Label();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            gbxServer.SuspendLayout();
            gbxMessage.SuspendLayout();
            SuspendLayout();
            // 
            // rtbxInfo
            // 
            rtbxInfo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            rtbxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbxInfo.Location = new System.Drawing.Point(14, 454);
            rtbxInfo.Name = "rtbxInfo";
            rtbxInfo.ReadOnly = true;
            rtbxInfo.Size = new System.Drawing.Size(473, 39);
            rtbxInfo.TabIndex = 0;
            rtbxInfo.Text = "";
            // 
            // btnSend
            // 
            btnSend.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSend.Location = new System.Drawing.Point(160, 501);
            btnSend.Name = "btnSend";
            btnSend.Size = new System.Drawing.Size(196, 39);
            btnSend.TabIndex = 0;
            btnSend.Text = "Siųsti";
            btnSend.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.Location = new System.Drawing.Point(359, 501);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(128, 39);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Atsisakyti";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblKitaInfo
            // 
            lblKitaInfo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            lblKitaInfo.AutoSize = true;
            lblKitaInfo.Location = new System.Drawing.Point(11, 438);
            lblKitaInfo.Name = "lblKitaInfo";
            lblKitaInfo.Size = new System.Drawing.Size(78, 13);
            lblKitaInfo.TabIndex = 3;
            lblKitaInfo.Text = "Kita informacija";
            // 
            // gbxServer
            // 
            gbxServer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbxServer.Controls.Add(tbxUser);
            gbxServer.Controls.Add(lblUser);
            gbxServer.Controls.Add(chxSSL);
            gbxServer.Controls.Add(lblPort);
            gbxServer.Controls.Add(tbxPort);
            gbxServer.Controls.Add(lblHost);
            gbxServer.Controls.Add(tbxHost);
            gbxServer.Location = new System.Drawing.Point(14, 12);
            gbxServer.Name = "gbxServer";
            gbxServer.Size = new System.Drawing.Size(473, 72);
            gbxServer.TabIndex = 4;
            gbxServer.TabStop = false;
            gbxServer.Text = "Naudojamo el. pašto informacija";
            // 
            // tbxUser
            // 
            tbxUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbxUser.Enabled = false;
            tbxUser.Location = new System.Drawing.Point(330, 45);
            tbxUser.Name = "tbxUser";
            tbxUser.ReadOnly = true;
            tbxUser.Size = new System.Drawing.Size(137, 20);
            tbxUser.TabIndex = 6;
            // 
            // lblUser
            // 
            lblUser.AutoSize = true;
            lblUser.Enabled = false;
            lblUser.Location = new System.Drawing.Point(270, 48);
            lblUser.Name = "lblUser";
            lblUser.Size = new System.Drawing.Size(54, 13);
            lblUser.TabIndex = 5;
            lblUser.Text = "Vartotojas";
            // 
            // chxSSL
            // 
            chxSSL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chxSSL.AutoSize = true;
            chxSSL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chxSSL.Enabled = false;
            chxSSL.Location = new System.Drawing.Point(363, 21);
            chxSSL.Name = "chxSSL";
            chxSSL.Size = new System.Drawing.Size(104, 17);
            chxSSL.TabIndex = 4;
            chxSSL.Text = "Ar įjungtas SSL?";
            chxSSL.UseVisualStyleBackColor = true;
            // 
            // lblPort
            // 
            lblPort.AutoSize = true;
            lblPort.Enabled = false;
            lblPort.Location = new System.Drawing.Point(6, 48);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(197, 13);
            lblPort.TabIndex = 2;
            lblPort.Text = "El. pašto serverio naudojamas prievadas";
            // 
            // tbxPort
            // 
            tbxPort.Enabled = false;
            tbxPort.Location = new System.Drawing.Point(209, 45);
            tbxPort.Name = "tbxPort";
            tbxPort.ReadOnly = true;
            tbxPort.Size = new System.Drawing.Size(55, 20);
            tbxPort.TabIndex = 3;
            // 
            // lblHost
            // 
            lblHost.AutoSize = true;
            lblHost.Enabled = false;
            lblHost.Location = new System.Drawing.Point(6, 22);
            lblHost.Name = "lblHost";
            lblHost.Size = new System.Drawing.Size(87, 13);
            lblHost.TabIndex = 1;
            lblHost.Text = "El. pašto serveris";
            // 
            // tbxHost
            // 
            tbxHost.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbxHost.Enabled = false;
            tbxHost.Location = new System.Drawing.Point(99, 19);
            tbxHost.Name = "tbxHost";
            tbxHost.ReadOnly = true;
            tbxHost.Size = new System.Drawing.Size(258, 20);
            tbxHost.TabIndex = 0;
            // 
            // gbxMessage
            // 
            gbxMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbxMessage.Controls.Add(btnRemove);
            gbxMessage.Controls.Add(btnAdd);
            gbxMessage.Controls.Add(lbxAttachments);
            gbxMessage.Controls.Add(tbxSubject);
            gbxMessage.Controls.Add(tbxCC);
            gbxMessage.Controls.Add(tbxBCC);
            gbxMessage.Controls.Add(tbxTo);
            gbxMessage.Controls.Add(tbxFrom);
            gbxMessage.Controls.Add(rtbxBody);
            gbxMessage.Controls.Add(lblAttachment);
            gbxMessage.Controls.Add(lblBody);
            gbxMessage.Controls.Add(lblSubject);
            gbxMessage.Controls.Add(lblCC);
            gbxMessage.Controls.Add(lblBCC);
            gbxMessage.Controls.Add(lblTo);
            gbxMessage.Controls.Add(lblFrom);
            gbxMessage.Location = new System.Drawing.Point(14, 90);
            gbxMessage.Name = "gbxMessage";
            gbxMessage.Size = new System.Drawing.Size(473, 345);
            gbxMessage.TabIndex = 2;
            gbxMessage.TabStop = false;
            gbxMessage.Text = "Siunčiamas el. laiškas";
            // 
            // btnRemove
            // 
            btnRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnRemove.Location = new System.Drawing.Point(410, 313);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(57, 23);
            btnRemove.TabIndex = 8;
            btnRemove.Text = "Išmesti";
            btnRemove.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnAdd.Location = new System.Drawing.Point(410, 291);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(57, 23);
            btnAdd.TabIndex = 7;
            btnAdd.Text = "Pridėti";
            btnAdd.UseVisualStyleBackColor = true;
            // 
            // lbxAttachments
            // 
            lbxAttachments.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lbxAttachments.Location = new System.Drawing.Point(9, 293);
            lbxAttachments.Name = "lbxAttachments";
            lbxAttachments.Size = new System.Drawing.Size(397, 43);
            lbxAttachments.TabIndex = 6;
            // 
            // tbxSubject
            // 
            tbxSubject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbxSubject.Location = new System.Drawing.Point(9, 147);
            tbxSubject.Name = "tbxSubject";
            tbxSubject.Size = new System.Drawing.Size(458, 20);
            tbxSubject.TabIndex = 3;
            // 
            // tbxCC
            // 
            tbxCC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbxCC.Location = new System.Drawing.Point(140, 74);
            tbxCC.Name = "tbxCC";
            tbxCC.Size = new System.Drawing.Size(327, 20);
            tbxCC.TabIndex = 2;
            // 
            // tbxBCC
            // 
            tbxBCC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbxBCC.Location = new System.Drawing.Point(140, 100);
            tbxBCC.Name = "tbxBCC";
            tbxBCC.Size = new System.Drawing.Size(327, 20);
            tbxBCC.TabIndex = 1;
            // 
            // tbxTo
            // 
            tbxTo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbxTo.Location = new System.Drawing.Point(140, 48);
            tbxTo.Name = "tbxTo";
            tbxTo.Size = new System.Drawing.Size(327, 20);
            tbxTo.TabIndex = 0;
            // 
            // tbxFrom
            // 
            tbxFrom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbxFrom.Enabled = false;
            tbxFrom.Location = new System.Drawing.Point(140, 22);
            tbxFrom.Name = "tbxFrom";
            tbxFrom.ReadOnly = true;
            tbxFrom.Size = new System.Drawing.Size(327, 20);
            tbxFrom.TabIndex = 10;
            // 
            // rtbxBody
            // 
            rtbxBody.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            rtbxBody.Location = new System.Drawing.Point(9, 186);
            rtbxBody.Name = "rtbxBody";
            rtbxBody.Size = new System.Drawing.Size(458, 86);
            rtbxBody.TabIndex = 4;
            rtbxBody.Text = "";
            // 
            // lblAttachment
            // 
            lblAttachment.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblAttachment.AutoSize = true;
            lblAttachment.Location = new System.Drawing.Point(6, 275);
            lblAttachment.Name = "lblAttachment";
            lblAttachment.Size = new System.Drawing.Size(163, 13);
            lblAttachment.TabIndex = 6;
            lblAttachment.Text = "Kelias iki prisegtuko (Attachment)";
            // 
            // lblBody
            // 
            lblBody.AutoSize = true;
            lblBody.Location = new System.Drawing.Point(6, 170);
            lblBody.Name = "lblBody";
            lblBody.Size = new System.Drawing.Size(104, 13);
            lblBody.TabIndex = 5;
            lblBody.Text = "Laiško turinys (Body)";
            // 
            // lblSubject
            // 
            lblSubject.AutoSize = true;
            lblSubject.Location = new System.Drawing.Point(6, 129);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new System.Drawing.Size(91, 13);
            lblSubject.TabIndex = 4;
            lblSubject.Text = "Antraštė (Subject)";
            // 
            // lblCC
            // 
            lblCC.AutoSize = true;
            lblCC.Location = new System.Drawing.Point(6, 77);
            lblCC.Name = "lblCC";
            lblCC.Size = new System.Drawing.Size(59, 13);
            lblCC.TabIndex = 3;
            lblCC.Text = "Kopija (CC)";
            // 
            // lblBCC
            // 
            lblBCC.AutoSize = true;
            lblBCC.Location = new System.Drawing.Point(6, 103);
            lblBCC.Name = "lblBCC";
            lblBCC.Size = new System.Drawing.Size(119, 13);
            lblBCC.TabIndex = 2;
            lblBCC.Text = "Nematoma kopija (BCC)";
            // 
            // lblTo
            // 
            lblTo.AutoSize = true;
            lblTo.Location = new System.Drawing.Point(6, 51);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(68, 13);
            lblTo.TabIndex = 1;
            lblTo.Text = "Gavėjas (To)";
            // 
            // lblFrom
            // 
            lblFrom.AutoSize = true;
            lblFrom.Enabled = false;
            lblFrom.Location = new System.Drawing.Point(6, 25);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new System.Drawing.Size(82, 13);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "Siuntėjas (From)";
            // 
            // UCSendMailSendSarItemAuto
            // 
            Controls.Add(gbxMessage);
            Controls.Add(gbxServer);
            Controls.Add(lblKitaInfo);
            Controls.Add(btnCancel);
            Controls.Add(btnSend);
            Controls.Add(rtbxInfo);
            Name = "UCSendMailSendSarItemAuto";
            Size = new System.Drawing.Size(500, 550);
            gbxServer.ResumeLayout(false);
            gbxServer.PerformLayout();
            gbxMessage.ResumeLayout(false);
            gbxMessage.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox rtbxInfo;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblKitaInfo;
        private System.Windows.Forms.GroupBox gbxServer;
        private System.Windows.Forms.GroupBox gbxMessage;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox tbxHost;
        private System.Windows.Forms.TextBox tbxPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.CheckBox chxSSL;
        private System.Windows.Forms.TextBox tbxUser;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblBCC;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.RichTextBox rtbxBody;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.Label lblBody;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.TextBox tbxSubject;
        private System.Windows.Forms.TextBox tbxCC;
        private System.Windows.Forms.TextBox tbxBCC;
        private System.Windows.Forms.TextBox tbxTo;
        private System.Windows.Forms.TextBox tbxFrom;
        private System.Windows.Forms.ListBox lbxAttachments;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
