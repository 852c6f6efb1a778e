namespace BrameNo.UC
{
	partial class UCExcelImport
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnImportuoti = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.chxReadReceipt = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnFileChooser = new System.Windows.Forms.Button();
			this.tbxFilePath = new System.Windows.Forms.TextBox();
			this.lblFilePath = new System.Windows.Forms.Label();
			this.dgvList = new System.Windows.Forms.DataGridView();
			this.lblDGCListHeader = new System.Windows.Forms.Label();
			this.btnReadFile = new System.Windows.Forms.Button();
			this.btnPaste = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
			this.SuspendLayout();
			// 
			// btnImportuoti
			// 
			this.btnImportuoti.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnImportuoti.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
			this.btnImportuoti.Location = new System.Drawing.Point(160, 559);
			this.btnImportuoti.Name = "btnImportuoti";
			this.btnImportuoti.Size = new System.Drawing.Size(196, 39);
			this.btnImportuoti.TabIndex = 0;
			this.btnImportuoti.Tag = "IMPORT";
			this.btnImportuoti.Text = "Importuoti";
			this.btnImportuoti.UseVisualStyleBackColor = true;
			this.btnImportuoti.Click += new System.EventHandler(this.btnImportuoti_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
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
			// chxReadReceipt
			// 
			this.chxReadReceipt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.chxReadReceipt.AutoSize = true;
			this.chxReadReceipt.Location = new System.Drawing.Point(275, 125);
			this.chxReadReceipt.Name = "chxReadReceipt";
			this.chxReadReceipt.Size = new System.Drawing.Size(192, 17);
			this.chxReadReceipt.TabIndex = 6;
			this.chxReadReceipt.Text = "Gauti informaciją apie perskaitymą?";
			this.chxReadReceipt.UseVisualStyleBackColor = true;
			this.chxReadReceipt.Visible = false;
			// 
			// btnFileChooser
			// 
			this.btnFileChooser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnFileChooser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
			this.btnFileChooser.Location = new System.Drawing.Point(414, 11);
			this.btnFileChooser.Name = "btnFileChooser";
			this.btnFileChooser.Size = new System.Drawing.Size(73, 53);
			this.btnFileChooser.TabIndex = 2;
			this.btnFileChooser.Tag = "IMPORT_FILE_CHOOSER";
			this.btnFileChooser.Text = "...";
			this.btnFileChooser.UseVisualStyleBackColor = true;
			this.btnFileChooser.Click += new System.EventHandler(this.btnFileChooser_Click);
			// 
			// tbxFilePath
			// 
			this.tbxFilePath.AllowDrop = true;
			this.tbxFilePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tbxFilePath.Location = new System.Drawing.Point(16, 33);
			this.tbxFilePath.Name = "tbxFilePath";
			this.tbxFilePath.Size = new System.Drawing.Size(392, 23);
			this.tbxFilePath.TabIndex = 3;
			this.tbxFilePath.DragDrop += new System.Windows.Forms.DragEventHandler(this.tbxFilePath_DragDrop);
			this.tbxFilePath.DragEnter += new System.Windows.Forms.DragEventHandler(this.tbxFilePath_DragEnter);
			this.tbxFilePath.DragOver += new System.Windows.Forms.DragEventHandler(this.tbxFilePath_DragOver);
			// 
			// lblFilePath
			// 
			this.lblFilePath.AutoSize = true;
			this.lblFilePath.Location = new System.Drawing.Point(13, 17);
			this.lblFilePath.Name = "lblFilePath";
			this.lblFilePath.Size = new System.Drawing.Size(167, 15);
			this.lblFilePath.TabIndex = 4;
			this.lblFilePath.Tag = "MS_EXCEL_FILE_PATH_TO_IMPORT";
			this.lblFilePath.Text = "Importuojamas MS Excel failas";
			// 
			// dgvList
			// 
			this.dgvList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvList.Location = new System.Drawing.Point(16, 136);
			this.dgvList.Name = "dgvList";
			this.dgvList.RowHeadersVisible = false;
			this.dgvList.Size = new System.Drawing.Size(471, 417);
			this.dgvList.TabIndex = 5;
			// 
			// lblDGCListHeader
			// 
			this.lblDGCListHeader.AutoSize = true;
			this.lblDGCListHeader.Location = new System.Drawing.Point(13, 120);
			this.lblDGCListHeader.Name = "lblDGCListHeader";
			this.lblDGCListHeader.Size = new System.Drawing.Size(139, 15);
			this.lblDGCListHeader.TabIndex = 6;
			this.lblDGCListHeader.Tag = "DATA_TO_IMPORT";
			this.lblDGCListHeader.Text = "Importuojami duomenys";
			// 
			// btnReadFile
			// 
			this.btnReadFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnReadFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
			this.btnReadFile.Location = new System.Drawing.Point(224, 70);
			this.btnReadFile.Name = "btnReadFile";
			this.btnReadFile.Size = new System.Drawing.Size(263, 53);
			this.btnReadFile.TabIndex = 7;
			this.btnReadFile.Tag = "READ_EXCEL_IMPORT_FILE";
			this.btnReadFile.Text = "Nuskaityti";
			this.btnReadFile.UseVisualStyleBackColor = true;
			this.btnReadFile.Click += new System.EventHandler(this.btnReadFile_Click);
			// 
			// btnPaste
			// 
			this.btnPaste.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
			this.btnPaste.Location = new System.Drawing.Point(16, 77);
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(164, 39);
			this.btnPaste.TabIndex = 9;
			this.btnPaste.Tag = "";
			this.btnPaste.Text = "Įklijuoti";
			this.btnPaste.UseVisualStyleBackColor = true;
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// UCExcelImport
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.btnPaste);
			this.Controls.Add(this.btnReadFile);
			this.Controls.Add(this.lblDGCListHeader);
			this.Controls.Add(this.dgvList);
			this.Controls.Add(this.lblFilePath);
			this.Controls.Add(this.tbxFilePath);
			this.Controls.Add(this.btnFileChooser);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnImportuoti);
			this.MinimumSize = new System.Drawing.Size(500, 608);
			this.Name = "UCExcelImport";
			this.Size = new System.Drawing.Size(500, 608);
			this.Load += new System.EventHandler(this.UCExcelImport_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnImportuoti;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.CheckBox chxReadReceipt;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btnFileChooser;
		private System.Windows.Forms.TextBox tbxFilePath;
		private System.Windows.Forms.Label lblFilePath;
		private System.Windows.Forms.DataGridView dgvList;
		private System.Windows.Forms.Label lblDGCListHeader;
		private System.Windows.Forms.Button btnReadFile;
		private System.Windows.Forms.Button btnPaste;
	}
}
