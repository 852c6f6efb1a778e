namespace BrameNo.UC
{
    partial class UCSendMailSendSarItem
    {
        private System.ComponentModel.IContainer components = null;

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
            this.rtbxInfo = new System.Windows.Forms.RichTextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblKitaInfo = new System.Windows.Forms.Label();
            this.gbxServer = new System.Windows.Forms.GroupBox();
            this.pbxPsw = new System.Windows.Forms.TextBox();
            this.lblPsw = new System.Windows.Forms.Label();
            this.lblHost = new System.Windows.Forms.Label();
            this.tbxHostPortSSL = new System.Windows.Forms.TextBox();
            this.tbxUser = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.btnChangeMailSettings = new System.Windows.Forms.Button();
            this.gbxMessage = new System.Windows.Forms.GroupBox();
            this.tbxFrom = new System.Windows.Forms.TextBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbxAttachments = new System.Windows.Forms.ListBox();
            this.tbxSubject = new System.Windows.Forms.TextBox();
            this.tbxCC = new System.Windows.Forms.TextBox();
            this.tbxBCC = new System.Windows.Forms.TextBox();
            this.tbxTo = new System.Windows.Forms.TextBox();
            this.rtbxBody = new System.Windows.Forms.RichTextBox();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.lblBody = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblCC = new System.Windows.Forms.Label();
            this.lblBCC = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.flpPriority = new System.Windows.Forms.FlowLayoutPanel();
            this.rbtnHighPriority = new System.Windows.Forms.RadioButton();
            this.rbtnNormalPriority = new System.Windows.Forms.RadioButton();
            this.rbtnLowPriority = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxServer.SuspendLayout();
            this.gbxMessage.SuspendLayout();
            this.flpPriority.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbxInfo
            // 
            this.rtbxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbxInfo.Location = new System.Drawing.Point(14, 512);
            this.rtbxInfo.Name = "rtbxInfo";
            this.rtbxInfo.ReadOnly = true;
            this.rtbxInfo.Size = new System.Drawing.Size(473, 39);
            this.rtbxInfo.TabIndex = 5;
            this.rtbxInfo.Text = "";
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.btnSend.Location = new System.Drawing.Point(160, 559);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(196, 39);
            this.btnSend.TabIndex = 0;
            this.btnSend.Tag = "SEND";
            this.btnSend.Text = "Siųsti";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.btnCancel.Location = new System.Drawing.Point(359, 559);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 39);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "CANCEL";
            this.btnCancel.Text = "Atsisakyti";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblKitaInfo
            // 
            this.lblKitaInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKitaInfo.Location = new System.Drawing.Point(11, 496);
            this.lblKitaInfo.Name = "lblKitaInfo";
            this.lblKitaInfo.Size = new System.Drawing.Size(476, 13);
            this.lblKitaInfo.TabIndex = 4;
            this.lblKitaInfo.Tag = "OTHERINFO";
            this.lblKitaInfo.Text = "Kita informacija";
            // 
            // gbxServer
            // 
            this.gbxServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxServer.Controls.Add(this.pbxPsw);
            this.gbxServer.Controls.Add(this.lblPsw);
            this.gbxServer.Controls.Add(this.lblHost);
            this.gbxServer.Controls.Add(this.tbxHostPortSSL);
            this.gbxServer.Controls.Add(this.tbxUser);
            this.gbxServer.Controls.Add(this.lblUser);
            this.gbxServer.Controls.Add(this.btnChangeMailSettings);
            this.gbxServer.Location = new System.Drawing.Point(14, 12);
            this.gbxServer.Name = "gbxServer";
            this.gbxServer.Size = new System.Drawing.Size(473, 72);
            this.gbxServer.TabIndex = 3;
            this.gbxServer.TabStop = false;
            this.gbxServer.Tag = "ESS";
            this.gbxServer.Text = "El. pašto serverio parametrai";
            // 
            // pbxPsw
            // 
            this.pbxPsw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxPsw.Location = new System.Drawing.Point(319, 45);
            this.pbxPsw.Name = "pbxPsw";
            this.pbxPsw.PasswordChar = '*';
            this.pbxPsw.ReadOnly = true;
            this.pbxPsw.Size = new System.Drawing.Size(110, 20);
            this.pbxPsw.TabIndex = 2;
            // 
            // lblPsw
            // 
            this.lblPsw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPsw.Location = new System.Drawing.Point(235, 48);
            this.lblPsw.Name = "lblPsw";
            this.lblPsw.Size = new System.Drawing.Size(79, 13);
            this.lblPsw.TabIndex = 6;
            this.lblPsw.Tag = "PASSWORD";
            this.lblPsw.Text = "Slaptažodis";
            // 
            // lblHost
            // 
            this.lblHost.Location = new System.Drawing.Point(6, 22);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(71, 13);
            this.lblHost.TabIndex = 4;
            this.lblHost.Tag = "SERVER";
            this.lblHost.Text = "Serveris";
            // 
            // tbxHostPortSSL
            // 
            this.tbxHostPortSSL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxHostPortSSL.Location = new System.Drawing.Point(82, 19);
            this.tbxHostPortSSL.Name = "tbxHostPortSSL";
            this.tbxHostPortSSL.ReadOnly = true;
            this.tbxHostPortSSL.Size = new System.Drawing.Size(347, 20);
            this.tbxHostPortSSL.TabIndex = 0;
            this.tbxHostPortSSL.Tag = "SERVER";
            // 
            // tbxUser
            // 
            this.tbxUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxUser.Location = new System.Drawing.Point(82, 45);
            this.tbxUser.Name = "tbxUser";
            this.tbxUser.ReadOnly = true;
            this.tbxUser.Size = new System.Drawing.Size(148, 20);
            this.tbxUser.TabIndex = 1;
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(6, 48);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(71, 13);
            this.lblUser.TabIndex = 5;
            this.lblUser.Tag = "USER";
            this.lblUser.Text = "Vartotojas";
            // 
            // btnChangeMailSettings
            // 
            this.btnChangeMailSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeMailSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.btnChangeMailSettings.Location = new System.Drawing.Point(435, 18);
            this.btnChangeMailSettings.Name = "btnChangeMailSettings";
            this.btnChangeMailSettings.Size = new System.Drawing.Size(32, 47);
            this.btnChangeMailSettings.TabIndex = 3;
            this.btnChangeMailSettings.Text = "...";
            this.btnChangeMailSettings.UseVisualStyleBackColor = true;
            this.btnChangeMailSettings.Click += new System.EventHandler(this.btnChangeMailSettings_Click);
            // 
            // gbxMessage
            // 
            this.gbxMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxMessage.Controls.Add(this.flpPriority);
            this.gbxMessage.Controls.Add(this.label1);
            this.gbxMessage.Controls.Add(this.tbxFrom);
            this.gbxMessage.Controls.Add(this.lblFrom);
            this.gbxMessage.Controls.Add(this.btnRemove);
            this.gbxMessage.Controls.Add(this.btnAdd);
            this.gbxMessage.Controls.Add(this.lbxAttachments);
            this.gbxMessage.Controls.Add(this.tbxSubject);
            this.gbxMessage.Controls.Add(this.tbxCC);
            this.gbxMessage.Controls.Add(this.tbxBCC);
            this.gbxMessage.Controls.Add(this.tbxTo);
            this.gbxMessage.Controls.Add(this.rtbxBody);
            this.gbxMessage.Controls.Add(this.lblAttachment);
            this.gbxMessage.Controls.Add(this.lblBody);
            this.gbxMessage.Controls.Add(this.lblSubject);
            this.gbxMessage.Controls.Add(this.lblCC);
            this.gbxMessage.Controls.Add(this.lblBCC);
            this.gbxMessage.Controls.Add(this.lblTo);
            this.gbxMessage.Location = new System.Drawing.Point(14, 90);
            this.gbxMessage.Name = "gbxMessage";
            this.gbxMessage.Size = new System.Drawing.Size(473, 397);
            this.gbxMessage.TabIndex = 2;
            this.gbxMessage.TabStop = false;
            this.gbxMessage.Tag = "SE";
            this.gbxMessage.Text = "Siunčiamas el. laiškas";
            // 
            // tbxFrom
            // 
            this.tbxFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxFrom.Location = new System.Drawing.Point(140, 19);
            this.tbxFrom.Name = "tbxFrom";
            this.tbxFrom.ReadOnly = true;
            this.tbxFrom.Size = new System.Drawing.Size(327, 20);
            this.tbxFrom.TabIndex = 0;
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(6, 22);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(128, 13);
            this.lblFrom.TabIndex = 9;
            this.lblFrom.Tag = "FROM";
            this.lblFrom.Text = "Siuntėjas (From)";
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Location = new System.Drawing.Point(410, 365);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(57, 23);
            this.btnRemove.TabIndex = 8;
            this.btnRemove.Tag = "DISCARD";
            this.btnRemove.Text = "Išmesti";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(410, 343);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(57, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Tag = "ADD";
            this.btnAdd.Text = "Pridėti";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbxAttachments
            // 
            this.lbxAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxAttachments.FormattingEnabled = true;
            this.lbxAttachments.Location = new System.Drawing.Point(9, 345);
            this.lbxAttachments.Name = "lbxAttachments";
            this.lbxAttachments.Size = new System.Drawing.Size(397, 43);
            this.lbxAttachments.TabIndex = 6;
            this.lbxAttachments.DoubleClick += new System.EventHandler(this.lbxAttachments_DoubleClick);
            // 
            // tbxSubject
            // 
            this.tbxSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxSubject.Location = new System.Drawing.Point(9, 144);
            this.tbxSubject.Name = "tbxSubject";
            this.tbxSubject.Size = new System.Drawing.Size(458, 20);
            this.tbxSubject.TabIndex = 4;
            // 
            // tbxCC
            // 
            this.tbxCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxCC.Location = new System.Drawing.Point(140, 71);
            this.tbxCC.Name = "tbxCC";
            this.tbxCC.Size = new System.Drawing.Size(327, 20);
            this.tbxCC.TabIndex = 2;
            // 
            // tbxBCC
            // 
            this.tbxBCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxBCC.Location = new System.Drawing.Point(140, 97);
            this.tbxBCC.Name = "tbxBCC";
            this.tbxBCC.Size = new System.Drawing.Size(327, 20);
            this.tbxBCC.TabIndex = 3;
            // 
            // tbxTo
            // 
            this.tbxTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxTo.Location = new System.Drawing.Point(140, 45);
            this.tbxTo.Name = "tbxTo";
            this.tbxTo.Size = new System.Drawing.Size(327, 20);
            this.tbxTo.TabIndex = 1;
            // 
            // rtbxBody
            // 
            this.rtbxBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbxBody.Location = new System.Drawing.Point(9, 183);
            this.rtbxBody.Name = "rtbxBody";
            this.rtbxBody.Size = new System.Drawing.Size(458, 142);
            this.rtbxBody.TabIndex = 5;
            this.rtbxBody.Text = "";
            // 
            // lblAttachment
            // 
            this.lblAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAttachment.Location = new System.Drawing.Point(6, 329);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(461, 13);
            this.lblAttachment.TabIndex = 15;
            this.lblAttachment.Tag = "ATTACHMENT";
            this.lblAttachment.Text = "Kelias iki prisegtuko (Attachment)";
            // 
            // lblBody
            // 
            this.lblBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBody.Location = new System.Drawing.Point(6, 167);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(461, 13);
            this.lblBody.TabIndex = 14;
            this.lblBody.Tag = "BODY";
            this.lblBody.Text = "Laiško turinys (Body)";
            // 
            // lblSubject
            // 
            this.lblSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubject.Location = new System.Drawing.Point(6, 126);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(168, 13);
            this.lblSubject.TabIndex = 13;
            this.lblSubject.Tag = "SUBJECT";
            this.lblSubject.Text = "Antraštė (Subject)";
            // 
            // lblCC
            // 
            this.lblCC.Location = new System.Drawing.Point(6, 74);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(128, 13);
            this.lblCC.TabIndex = 11;
            this.lblCC.Tag = "CC";
            this.lblCC.Text = "Kopija (CC)";
            // 
            // lblBCC
            // 
            this.lblBCC.Location = new System.Drawing.Point(6, 100);
            this.lblBCC.Name = "lblBCC";
            this.lblBCC.Size = new System.Drawing.Size(128, 13);
            this.lblBCC.TabIndex = 12;
            this.lblBCC.Tag = "BCC";
            this.lblBCC.Text = "Nematoma kopija (BCC)";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(6, 48);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(128, 13);
            this.lblTo.TabIndex = 10;
            this.lblTo.Tag = "TO";
            this.lblTo.Text = "Gavėjas (To)";
            // 
            // flpPriority
            // 
            this.flpPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flpPriority.Controls.Add(this.rbtnHighPriority);
            this.flpPriority.Controls.Add(this.rbtnNormalPriority);
            this.flpPriority.Controls.Add(this.rbtnLowPriority);
            this.flpPriority.Location = new System.Drawing.Point(257, 121);
            this.flpPriority.Name = "flpPriority";
            this.flpPriority.Size = new System.Drawing.Size(210, 23);
            this.flpPriority.TabIndex = 22;
            // 
            // rbtnHighPriority
            // 
            this.rbtnHighPriority.AutoSize = true;
            this.rbtnHighPriority.Location = new System.Drawing.Point(3, 3);
            this.rbtnHighPriority.Name = "rbtnHighPriority";
            this.rbtnHighPriority.Size = new System.Drawing.Size(63, 17);
            this.rbtnHighPriority.TabIndex = 0;
            this.rbtnHighPriority.Tag = "PRIORHIGH";
            this.rbtnHighPriority.Text = "Aukštas";
            this.rbtnHighPriority.UseVisualStyleBackColor = true;
            // 
            // rbtnNormalPriority
            // 
            this.rbtnNormalPriority.AutoSize = true;
            this.rbtnNormalPriority.Checked = true;
            this.rbtnNormalPriority.Location = new System.Drawing.Point(72, 3);
            this.rbtnNormalPriority.Name = "rbtnNormalPriority";
            this.rbtnNormalPriority.Size = new System.Drawing.Size(69, 17);
            this.rbtnNormalPriority.TabIndex = 1;
            this.rbtnNormalPriority.TabStop = true;
            this.rbtnNormalPriority.Tag = "PRIORNORMAL";
            this.rbtnNormalPriority.Text = "Normalus";
            this.rbtnNormalPriority.UseVisualStyleBackColor = true;
            // 
            // rbtnLowPriority
            // 
            this.rbtnLowPriority.AutoSize = true;
            this.rbtnLowPriority.Location = new System.Drawing.Point(147, 3);
            this.rbtnLowPriority.Name = "rbtnLowPriority";
            this.rbtnLowPriority.Size = new System.Drawing.Size(57, 17);
            this.rbtnLowPriority.TabIndex = 2;
            this.rbtnLowPriority.Tag = "PRIORLOW";
            this.rbtnLowPriority.Text = "Žemas";
            this.rbtnLowPriority.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(201, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 21;
            this.label1.Tag = "PRIORITY";
            this.label1.Text = "Prioritetas";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // UCSendMailSendSarItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbxMessage);
            this.Controls.Add(this.gbxServer);
            this.Controls.Add(this.lblKitaInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.rtbxInfo);
            this.MinimumSize = new System.Drawing.Size(500, 608);
            this.Name = "UCSendMailSendSarItem";
            this.Size = new System.Drawing.Size(500, 608);
            this.Load += new System.EventHandler(this.UCSendMail_Load);
            this.gbxServer.ResumeLayout(false);
            this.gbxServer.PerformLayout();
            this.gbxMessage.ResumeLayout(false);
            this.gbxMessage.PerformLayout();
            this.flpPriority.ResumeLayout(false);
            this.flpPriority.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RichTextBox rtbxInfo;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblKitaInfo;
        private System.Windows.Forms.GroupBox gbxServer;
        private System.Windows.Forms.GroupBox gbxMessage;
        private System.Windows.Forms.Label lblBCC;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.RichTextBox rtbxBody;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.Label lblBody;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.TextBox tbxSubject;
        private System.Windows.Forms.TextBox tbxCC;
        private System.Windows.Forms.TextBox tbxBCC;
        private System.Windows.Forms.TextBox tbxTo;
        private System.Windows.Forms.ListBox lbxAttachments;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox tbxFrom;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Button btnChangeMailSettings;
        private System.Windows.Forms.TextBox pbxPsw;
        private System.Windows.Forms.Label lblPsw;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox tbxHostPortSSL;
        private System.Windows.Forms.TextBox tbxUser;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.FlowLayoutPanel flpPriority;
        private System.Windows.Forms.RadioButton rbtnHighPriority;
        private System.Windows.Forms.RadioButton rbtnNormalPriority;
        private System.Windows.Forms.RadioButton rbtnLowPriority;
        private System.Windows.Forms.Label label1;
    }
}
