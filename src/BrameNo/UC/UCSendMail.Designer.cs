namespace BrameNo.UC
{
    partial class UCSendMail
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
            this.components = new System.ComponentModel.Container();
            this.rtbxInfo = new System.Windows.Forms.RichTextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblKitaInfo = new System.Windows.Forms.Label();
            this.gbxServer = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxProvider = new System.Windows.Forms.TextBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.tbxHostPortSSL = new System.Windows.Forms.TextBox();
            this.btnChangeMailSettings = new System.Windows.Forms.Button();
            this.pbxPsw = new System.Windows.Forms.TextBox();
            this.lblPsw = new System.Windows.Forms.Label();
            this.tbxUser = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.gbxMessage = new System.Windows.Forms.GroupBox();
            this.flpPriority = new System.Windows.Forms.FlowLayoutPanel();
            this.rbtnHighPriority = new System.Windows.Forms.RadioButton();
            this.rbtnNormalPriority = new System.Windows.Forms.RadioButton();
            this.rbtnLowPriority = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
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
            this.chxReadReceipt = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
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
            this.rtbxInfo.Location = new System.Drawing.Point(14, 515);
            this.rtbxInfo.Name = "rtbxInfo";
            this.rtbxInfo.ReadOnly = true;
            this.rtbxInfo.Size = new System.Drawing.Size(476, 59);
            this.rtbxInfo.TabIndex = 5;
            this.rtbxInfo.Text = "";
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnSend.Location = new System.Drawing.Point(163, 583);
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
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnCancel.Location = new System.Drawing.Point(362, 583);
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
            this.lblKitaInfo.Location = new System.Drawing.Point(11, 499);
            this.lblKitaInfo.Name = "lblKitaInfo";
            this.lblKitaInfo.Size = new System.Drawing.Size(479, 15);
            this.lblKitaInfo.TabIndex = 4;
            this.lblKitaInfo.Tag = "OTHERINFO";
            this.lblKitaInfo.Text = "Kita informacija";
            // 
            // gbxServer
            // 
            this.gbxServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxServer.Controls.Add(this.label2);
            this.gbxServer.Controls.Add(this.tbxProvider);
            this.gbxServer.Controls.Add(this.lblHost);
            this.gbxServer.Controls.Add(this.tbxHostPortSSL);
            this.gbxServer.Controls.Add(this.btnChangeMailSettings);
            this.gbxServer.Location = new System.Drawing.Point(14, 12);
            this.gbxServer.Name = "gbxServer";
            this.gbxServer.Size = new System.Drawing.Size(476, 50);
            this.gbxServer.TabIndex = 3;
            this.gbxServer.TabStop = false;
            this.gbxServer.Tag = "ESS";
            this.gbxServer.Text = "El. pašto serverio parametrai";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 15);
            this.label2.TabIndex = 7;
            this.label2.Tag = "PROVIDER";
            this.label2.Text = "Variantas";
            // 
            // tbxProvider
            // 
            this.tbxProvider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxProvider.Location = new System.Drawing.Point(82, 20);
            this.tbxProvider.Name = "tbxProvider";
            this.tbxProvider.ReadOnly = true;
            this.tbxProvider.Size = new System.Drawing.Size(350, 23);
            this.tbxProvider.TabIndex = 6;
            // 
            // lblHost
            // 
            this.lblHost.Location = new System.Drawing.Point(6, 46);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(71, 15);
            this.lblHost.TabIndex = 4;
            this.lblHost.Tag = "SERVER";
            this.lblHost.Text = "Serveris";
            this.lblHost.Visible = false;
            // 
            // tbxHostPortSSL
            // 
            this.tbxHostPortSSL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxHostPortSSL.Location = new System.Drawing.Point(82, 43);
            this.tbxHostPortSSL.Name = "tbxHostPortSSL";
            this.tbxHostPortSSL.ReadOnly = true;
            this.tbxHostPortSSL.Size = new System.Drawing.Size(350, 23);
            this.tbxHostPortSSL.TabIndex = 0;
            this.tbxHostPortSSL.Visible = false;
            // 
            // btnChangeMailSettings
            // 
            this.btnChangeMailSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeMailSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnChangeMailSettings.Location = new System.Drawing.Point(438, 18);
            this.btnChangeMailSettings.Name = "btnChangeMailSettings";
            this.btnChangeMailSettings.Size = new System.Drawing.Size(32, 25);
            this.btnChangeMailSettings.TabIndex = 3;
            this.btnChangeMailSettings.Text = "...";
            this.btnChangeMailSettings.UseVisualStyleBackColor = true;
            this.btnChangeMailSettings.Click += new System.EventHandler(this.btnChangeMailSettings_Click);
            // 
            // pbxPsw
            // 
            this.pbxPsw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxPsw.Location = new System.Drawing.Point(17, 578);
            this.pbxPsw.Name = "pbxPsw";
            this.pbxPsw.PasswordChar = '*';
            this.pbxPsw.ReadOnly = true;
            this.pbxPsw.Size = new System.Drawing.Size(39, 23);
            this.pbxPsw.TabIndex = 2;
            this.pbxPsw.Visible = false;
            // 
            // lblPsw
            // 
            this.lblPsw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPsw.Location = new System.Drawing.Point(15, 559);
            this.lblPsw.Name = "lblPsw";
            this.lblPsw.Size = new System.Drawing.Size(79, 15);
            this.lblPsw.TabIndex = 6;
            this.lblPsw.Tag = "PASSWORD";
            this.lblPsw.Text = "Slaptažodis";
            this.lblPsw.Visible = false;
            // 
            // tbxUser
            // 
            this.tbxUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxUser.Location = new System.Drawing.Point(59, 578);
            this.tbxUser.Name = "tbxUser";
            this.tbxUser.ReadOnly = true;
            this.tbxUser.Size = new System.Drawing.Size(35, 23);
            this.tbxUser.TabIndex = 1;
            this.tbxUser.Visible = false;
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(1, 581);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(71, 15);
            this.lblUser.TabIndex = 5;
            this.lblUser.Tag = "USER";
            this.lblUser.Text = "Vartotojas";
            this.lblUser.Visible = false;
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
            this.gbxMessage.Location = new System.Drawing.Point(14, 67);
            this.gbxMessage.Name = "gbxMessage";
            this.gbxMessage.Size = new System.Drawing.Size(476, 429);
            this.gbxMessage.TabIndex = 2;
            this.gbxMessage.TabStop = false;
            this.gbxMessage.Tag = "SE";
            this.gbxMessage.Text = "Siunčiamas el. laiškas";
            // 
            // flpPriority
            // 
            this.flpPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flpPriority.Controls.Add(this.rbtnHighPriority);
            this.flpPriority.Controls.Add(this.rbtnNormalPriority);
            this.flpPriority.Controls.Add(this.rbtnLowPriority);
            this.flpPriority.Location = new System.Drawing.Point(237, 120);
            this.flpPriority.Name = "flpPriority";
            this.flpPriority.Size = new System.Drawing.Size(229, 23);
            this.flpPriority.TabIndex = 20;
            // 
            // rbtnHighPriority
            // 
            this.rbtnHighPriority.AutoSize = true;
            this.rbtnHighPriority.Location = new System.Drawing.Point(3, 3);
            this.rbtnHighPriority.Name = "rbtnHighPriority";
            this.rbtnHighPriority.Size = new System.Drawing.Size(66, 19);
            this.rbtnHighPriority.TabIndex = 0;
            this.rbtnHighPriority.Tag = "PRIORHIGH";
            this.rbtnHighPriority.Text = "Aukštas";
            this.rbtnHighPriority.UseVisualStyleBackColor = true;
            // 
            // rbtnNormalPriority
            // 
            this.rbtnNormalPriority.AutoSize = true;
            this.rbtnNormalPriority.Checked = true;
            this.rbtnNormalPriority.Location = new System.Drawing.Point(75, 3);
            this.rbtnNormalPriority.Name = "rbtnNormalPriority";
            this.rbtnNormalPriority.Size = new System.Drawing.Size(77, 19);
            this.rbtnNormalPriority.TabIndex = 1;
            this.rbtnNormalPriority.TabStop = true;
            this.rbtnNormalPriority.Tag = "PRIORNORMAL";
            this.rbtnNormalPriority.Text = "Normalus";
            this.rbtnNormalPriority.UseVisualStyleBackColor = true;
            // 
            // rbtnLowPriority
            // 
            this.rbtnLowPriority.AutoSize = true;
            this.rbtnLowPriority.Location = new System.Drawing.Point(158, 3);
            this.rbtnLowPriority.Name = "rbtnLowPriority";
            this.rbtnLowPriority.Size = new System.Drawing.Size(60, 19);
            this.rbtnLowPriority.TabIndex = 2;
            this.rbtnLowPriority.Tag = "PRIORLOW";
            this.rbtnLowPriority.Text = "Žemas";
            this.rbtnLowPriority.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(152, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 17;
            this.label1.Tag = "PRIORITY";
            this.label1.Text = "Prioritetas";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbxFrom
            // 
            this.tbxFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxFrom.Location = new System.Drawing.Point(140, 19);
            this.tbxFrom.Name = "tbxFrom";
            this.tbxFrom.ReadOnly = true;
            this.tbxFrom.Size = new System.Drawing.Size(330, 23);
            this.tbxFrom.TabIndex = 0;
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(6, 22);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(128, 15);
            this.lblFrom.TabIndex = 9;
            this.lblFrom.Tag = "FROM";
            this.lblFrom.Text = "Siuntėjas (From)";
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Location = new System.Drawing.Point(413, 397);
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
            this.btnAdd.Location = new System.Drawing.Point(413, 375);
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
            this.lbxAttachments.ItemHeight = 15;
            this.lbxAttachments.Location = new System.Drawing.Point(9, 377);
            this.lbxAttachments.Name = "lbxAttachments";
            this.lbxAttachments.Size = new System.Drawing.Size(400, 34);
            this.lbxAttachments.TabIndex = 6;
            this.lbxAttachments.DoubleClick += new System.EventHandler(this.lbxAttachments_DoubleClick);
            // 
            // tbxSubject
            // 
            this.tbxSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxSubject.Location = new System.Drawing.Point(9, 143);
            this.tbxSubject.Name = "tbxSubject";
            this.tbxSubject.Size = new System.Drawing.Size(461, 23);
            this.tbxSubject.TabIndex = 4;
            // 
            // tbxCC
            // 
            this.tbxCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxCC.Location = new System.Drawing.Point(140, 71);
            this.tbxCC.Name = "tbxCC";
            this.tbxCC.Size = new System.Drawing.Size(330, 23);
            this.tbxCC.TabIndex = 2;
            // 
            // tbxBCC
            // 
            this.tbxBCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxBCC.Location = new System.Drawing.Point(140, 97);
            this.tbxBCC.Name = "tbxBCC";
            this.tbxBCC.Size = new System.Drawing.Size(330, 23);
            this.tbxBCC.TabIndex = 3;
            // 
            // tbxTo
            // 
            this.tbxTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxTo.Location = new System.Drawing.Point(140, 45);
            this.tbxTo.Name = "tbxTo";
            this.tbxTo.Size = new System.Drawing.Size(330, 23);
            this.tbxTo.TabIndex = 1;
            // 
            // rtbxBody
            // 
            this.rtbxBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbxBody.Location = new System.Drawing.Point(9, 185);
            this.rtbxBody.Name = "rtbxBody";
            this.rtbxBody.Size = new System.Drawing.Size(461, 173);
            this.rtbxBody.TabIndex = 5;
            this.rtbxBody.Text = "";
            // 
            // lblAttachment
            // 
            this.lblAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAttachment.Location = new System.Drawing.Point(6, 361);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(464, 15);
            this.lblAttachment.TabIndex = 15;
            this.lblAttachment.Tag = "ATTACHMENT";
            this.lblAttachment.Text = "Kelias iki prisegtuko (Attachment)";
            // 
            // lblBody
            // 
            this.lblBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBody.Location = new System.Drawing.Point(6, 168);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(464, 15);
            this.lblBody.TabIndex = 14;
            this.lblBody.Tag = "BODY";
            this.lblBody.Text = "Laiško turinys (Body)";
            // 
            // lblSubject
            // 
            this.lblSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubject.Location = new System.Drawing.Point(6, 125);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(192, 15);
            this.lblSubject.TabIndex = 13;
            this.lblSubject.Tag = "SUBJECT";
            this.lblSubject.Text = "Antraštė (Subject)";
            // 
            // lblCC
            // 
            this.lblCC.Location = new System.Drawing.Point(6, 74);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(128, 15);
            this.lblCC.TabIndex = 11;
            this.lblCC.Tag = "CC";
            this.lblCC.Text = "Kopija (CC)";
            // 
            // lblBCC
            // 
            this.lblBCC.Location = new System.Drawing.Point(6, 100);
            this.lblBCC.Name = "lblBCC";
            this.lblBCC.Size = new System.Drawing.Size(137, 15);
            this.lblBCC.TabIndex = 12;
            this.lblBCC.Tag = "BCC";
            this.lblBCC.Text = "Nematoma kopija (BCC)";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(6, 48);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(128, 15);
            this.lblTo.TabIndex = 10;
            this.lblTo.Tag = "TO";
            this.lblTo.Text = "Gavėjas (To)";
            // 
            // chxReadReceipt
            // 
            this.chxReadReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chxReadReceipt.AutoSize = true;
            this.chxReadReceipt.Location = new System.Drawing.Point(275, 125);
            this.chxReadReceipt.Name = "chxReadReceipt";
            this.chxReadReceipt.Size = new System.Drawing.Size(192, 17);
            this.chxReadReceipt.TabIndex = 6;
            this.chxReadReceipt.Text = "Gauti informaciją apie perskaitymą?";
            this.chxReadReceipt.UseVisualStyleBackColor = true;
            this.chxReadReceipt.Visible = false;
            // 
            // UCSendMail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pbxPsw);
            this.Controls.Add(this.lblPsw);
            this.Controls.Add(this.gbxMessage);
            this.Controls.Add(this.gbxServer);
            this.Controls.Add(this.tbxUser);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblKitaInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.rtbxInfo);
            this.MinimumSize = new System.Drawing.Size(500, 608);
            this.Name = "UCSendMail";
            this.Size = new System.Drawing.Size(503, 632);
            this.Load += new System.EventHandler(this.UCSendMail_Load);
            this.gbxServer.ResumeLayout(false);
            this.gbxServer.PerformLayout();
            this.gbxMessage.ResumeLayout(false);
            this.gbxMessage.PerformLayout();
            this.flpPriority.ResumeLayout(false);
            this.flpPriority.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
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
        private System.Windows.Forms.TextBox tbxHostPortSSL;
        private System.Windows.Forms.TextBox tbxUser;
        private System.Windows.Forms.CheckBox chxReadReceipt;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPsw;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flpPriority;
        private System.Windows.Forms.RadioButton rbtnHighPriority;
        private System.Windows.Forms.RadioButton rbtnNormalPriority;
        private System.Windows.Forms.RadioButton rbtnLowPriority;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxProvider;
    }
}
