namespace QuickSms
{
	partial class FrmSms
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSms));
			this.label11 = new System.Windows.Forms.Label();
			this.lbTagScanRange = new System.Windows.Forms.Label();
			this.lbAssetFilter = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.btnModify = new System.Windows.Forms.Button();
			this.txtTag_Id = new System.Windows.Forms.TextBox();
			this.lbTagId = new System.Windows.Forms.Label();
			this.txtAsset_Id = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtEmployee_Id = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCost_Center = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtTag_UID = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtAsset_Desc = new System.Windows.Forms.TextBox();
			this.grpBxAsset = new System.Windows.Forms.GroupBox();
			this.grpBxAssetTag_Status = new System.Windows.Forms.GroupBox();
			this.rbAssetSuccess = new System.Windows.Forms.RadioButton();
			this.rbAssetTaging = new System.Windows.Forms.RadioButton();
			this.rbAssetNotTag = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.dgvAsset = new System.Windows.Forms.DataGridView();
			this.btnEncodeManual = new System.Windows.Forms.Button();
			this.btnEncodeAuto = new System.Windows.Forms.Button();
			this.btnEncodeClose = new System.Windows.Forms.Button();
			this.opFileImport = new System.Windows.Forms.OpenFileDialog();
			this.TmrBusy = new System.Windows.Forms.Timer(this.components);
			this.TmrDetectUsb = new System.Windows.Forms.Timer(this.components);
			this.PbBusy = new System.Windows.Forms.ToolStripProgressBar();
			this.SbMobile = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.SbSmallMsg = new System.Windows.Forms.ToolStripStatusLabel();
			this.MnuCall = new System.Windows.Forms.MenuStrip();
			this.MnuSmsFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuFileClose = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuSmsImport = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuImportText = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuImportDb = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuContact = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuSortName = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuSortMobile = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuSortLastSMS = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuPhone = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuPhoneAdHocSMS = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuHelpF1 = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuHelpRegister = new System.Windows.Forms.ToolStripMenuItem();
			this.MnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.BtnSmsSend = new System.Windows.Forms.Button();
			this.BtnSmsDelete = new System.Windows.Forms.Button();
			this.DgvMobile = new System.Windows.Forms.DataGridView();
			this.BtnSmsAdd = new System.Windows.Forms.Button();
			this.BtnSmsModify = new System.Windows.Forms.Button();
			this.TabSms = new System.Windows.Forms.TabControl();
			this.TpDetails = new System.Windows.Forms.TabPage();
			this.TxtBxLastSms = new System.Windows.Forms.TextBox();
			this.BtnSmsCancel = new System.Windows.Forms.Button();
			this.BtnSmsSave = new System.Windows.Forms.Button();
			this.TxtBxName = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.TxtBxMobileNo = new System.Windows.Forms.TextBox();
			this.TpSmsHistory = new System.Windows.Forms.TabPage();
			this.DgvSmsHistory = new System.Windows.Forms.DataGridView();
			this.SfdSave = new System.Windows.Forms.SaveFileDialog();
			this.HelpQuickSms = new System.Windows.Forms.HelpProvider();
      this.MnuFileSample = new System.Windows.Forms.ToolStripMenuItem();
			this.grpBxAsset.SuspendLayout();
			this.grpBxAssetTag_Status.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvAsset)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.MnuCall.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DgvMobile)).BeginInit();
			this.TabSms.SuspendLayout();
			this.TpDetails.SuspendLayout();
			this.TpSmsHistory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DgvSmsHistory)).BeginInit();
			this.SuspendLayout();
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label11.Location = new System.Drawing.Point(19, 28);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(19, 20);
			this.label11.TabIndex = 18;
			this.label11.Text = "*";
			// 
			// lbTagScanRange
			// 
			this.lbTagScanRange.AutoSize = true;
			this.lbTagScanRange.Location = new System.Drawing.Point(392, 33);
			this.lbTagScanRange.Name = "lbTagScanRange";
			this.lbTagScanRange.Size = new System.Drawing.Size(93, 13);
			this.lbTagScanRange.TabIndex = 28;
			this.lbTagScanRange.Text = "Scan Range - [All]";
			// 
			// lbAssetFilter
			// 
			this.lbAssetFilter.AutoSize = true;
			this.lbAssetFilter.Location = new System.Drawing.Point(35, 33);
			this.lbAssetFilter.Name = "lbAssetFilter";
			this.lbAssetFilter.Size = new System.Drawing.Size(85, 13);
			this.lbAssetFilter.TabIndex = 15;
			this.lbAssetFilter.Text = "Filter - [Show All]";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label9.Location = new System.Drawing.Point(376, 28);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(19, 20);
			this.label9.TabIndex = 29;
			this.label9.Text = "*";
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point(575, 88);
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(114, 28);
			this.btnModify.TabIndex = 4;
			this.btnModify.Text = "M&odify";
			this.btnModify.UseVisualStyleBackColor = true;
			this.btnModify.Visible = false;
			// 
			// txtTag_Id
			// 
			this.txtTag_Id.Location = new System.Drawing.Point(76, 102);
			this.txtTag_Id.Name = "txtTag_Id";
			this.txtTag_Id.Size = new System.Drawing.Size(174, 20);
			this.txtTag_Id.TabIndex = 0;
			this.txtTag_Id.Tag = "Tag Id:";
			// 
			// lbTagId
			// 
			this.lbTagId.AutoSize = true;
			this.lbTagId.Location = new System.Drawing.Point(29, 105);
			this.lbTagId.Name = "lbTagId";
			this.lbTagId.Size = new System.Drawing.Size(41, 13);
			this.lbTagId.TabIndex = 1;
			this.lbTagId.Tag = "";
			this.lbTagId.Text = "Tag Id:";
			// 
			// txtAsset_Id
			// 
			this.txtAsset_Id.Location = new System.Drawing.Point(76, 128);
			this.txtAsset_Id.Name = "txtAsset_Id";
			this.txtAsset_Id.Size = new System.Drawing.Size(174, 20);
			this.txtAsset_Id.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 131);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Asset Id:";
			// 
			// txtEmployee_Id
			// 
			this.txtEmployee_Id.Location = new System.Drawing.Point(350, 102);
			this.txtEmployee_Id.Name = "txtEmployee_Id";
			this.txtEmployee_Id.Size = new System.Drawing.Size(150, 20);
			this.txtEmployee_Id.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(276, 105);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Employee Id:";
			// 
			// txtCost_Center
			// 
			this.txtCost_Center.Location = new System.Drawing.Point(350, 128);
			this.txtCost_Center.Name = "txtCost_Center";
			this.txtCost_Center.Size = new System.Drawing.Size(94, 20);
			this.txtCost_Center.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(279, 131);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Cost Center:";
			// 
			// txtTag_UID
			// 
			this.txtTag_UID.Location = new System.Drawing.Point(76, 67);
			this.txtTag_UID.Name = "txtTag_UID";
			this.txtTag_UID.Size = new System.Drawing.Size(174, 20);
			this.txtTag_UID.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(19, 70);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(51, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Tag UID:";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(565, 25);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(114, 28);
			this.btnSave.TabIndex = 14;
			this.btnSave.Text = "&Save";
			this.btnSave.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(565, 59);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(114, 28);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// txtAsset_Desc
			// 
			this.txtAsset_Desc.Location = new System.Drawing.Point(76, 154);
			this.txtAsset_Desc.Name = "txtAsset_Desc";
			this.txtAsset_Desc.Size = new System.Drawing.Size(351, 20);
			this.txtAsset_Desc.TabIndex = 17;
			// 
			// grpBxAsset
			// 
			this.grpBxAsset.Controls.Add(this.grpBxAssetTag_Status);
			this.grpBxAsset.Controls.Add(this.label6);
			this.grpBxAsset.Controls.Add(this.txtAsset_Desc);
			this.grpBxAsset.Controls.Add(this.btnCancel);
			this.grpBxAsset.Controls.Add(this.btnSave);
			this.grpBxAsset.Controls.Add(this.label5);
			this.grpBxAsset.Controls.Add(this.txtTag_UID);
			this.grpBxAsset.Controls.Add(this.label4);
			this.grpBxAsset.Controls.Add(this.txtCost_Center);
			this.grpBxAsset.Controls.Add(this.label3);
			this.grpBxAsset.Controls.Add(this.txtEmployee_Id);
			this.grpBxAsset.Controls.Add(this.label2);
			this.grpBxAsset.Controls.Add(this.txtAsset_Id);
			this.grpBxAsset.Controls.Add(this.lbTagId);
			this.grpBxAsset.Controls.Add(this.txtTag_Id);
			this.grpBxAsset.Enabled = false;
			this.grpBxAsset.Location = new System.Drawing.Point(3, 278);
			this.grpBxAsset.Name = "grpBxAsset";
			this.grpBxAsset.Size = new System.Drawing.Size(699, 187);
			this.grpBxAsset.TabIndex = 6;
			this.grpBxAsset.TabStop = false;
			// 
			// grpBxAssetTag_Status
			// 
			this.grpBxAssetTag_Status.Controls.Add(this.rbAssetSuccess);
			this.grpBxAssetTag_Status.Controls.Add(this.rbAssetTaging);
			this.grpBxAssetTag_Status.Controls.Add(this.rbAssetNotTag);
			this.grpBxAssetTag_Status.Location = new System.Drawing.Point(25, 9);
			this.grpBxAssetTag_Status.Name = "grpBxAssetTag_Status";
			this.grpBxAssetTag_Status.Size = new System.Drawing.Size(447, 48);
			this.grpBxAssetTag_Status.TabIndex = 19;
			this.grpBxAssetTag_Status.TabStop = false;
			// 
			// rbAssetSuccess
			// 
			this.rbAssetSuccess.AutoSize = true;
			this.rbAssetSuccess.Location = new System.Drawing.Point(317, 17);
			this.rbAssetSuccess.Name = "rbAssetSuccess";
			this.rbAssetSuccess.Size = new System.Drawing.Size(102, 17);
			this.rbAssetSuccess.TabIndex = 2;
			this.rbAssetSuccess.TabStop = true;
			this.rbAssetSuccess.Text = "Successfully tag";
			this.rbAssetSuccess.UseVisualStyleBackColor = true;
			// 
			// rbAssetTaging
			// 
			this.rbAssetTaging.AutoSize = true;
			this.rbAssetTaging.Location = new System.Drawing.Point(141, 17);
			this.rbAssetTaging.Name = "rbAssetTaging";
			this.rbAssetTaging.Size = new System.Drawing.Size(137, 17);
			this.rbAssetTaging.TabIndex = 1;
			this.rbAssetTaging.TabStop = true;
			this.rbAssetTaging.Text = "Taging request pending";
			this.rbAssetTaging.UseVisualStyleBackColor = true;
			// 
			// rbAssetNotTag
			// 
			this.rbAssetNotTag.AutoSize = true;
			this.rbAssetNotTag.Checked = true;
			this.rbAssetNotTag.Location = new System.Drawing.Point(23, 16);
			this.rbAssetNotTag.Name = "rbAssetNotTag";
			this.rbAssetNotTag.Size = new System.Drawing.Size(64, 17);
			this.rbAssetNotTag.TabIndex = 0;
			this.rbAssetNotTag.TabStop = true;
			this.rbAssetNotTag.Text = "Not Tag";
			this.rbAssetNotTag.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 157);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 13);
			this.label6.TabIndex = 18;
			this.label6.Text = "Asset Desc:";
			// 
			// dgvAsset
			// 
			this.dgvAsset.AllowUserToAddRows = false;
			this.dgvAsset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvAsset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvAsset.DefaultCellStyle = dataGridViewCellStyle4;
			this.dgvAsset.Location = new System.Drawing.Point(7, 54);
			this.dgvAsset.Name = "dgvAsset";
			this.dgvAsset.ReadOnly = true;
			this.dgvAsset.RowHeadersWidth = 15;
			this.dgvAsset.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgvAsset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvAsset.Size = new System.Drawing.Size(557, 218);
			this.dgvAsset.StandardTab = true;
			this.dgvAsset.TabIndex = 0;
			// 
			// btnEncodeManual
			// 
			this.btnEncodeManual.AutoSize = true;
			this.btnEncodeManual.Location = new System.Drawing.Point(575, 122);
			this.btnEncodeManual.Name = "btnEncodeManual";
			this.btnEncodeManual.Size = new System.Drawing.Size(114, 28);
			this.btnEncodeManual.TabIndex = 3;
			this.btnEncodeManual.Text = "Assign Tag - &Manual";
			this.btnEncodeManual.UseVisualStyleBackColor = true;
			this.btnEncodeManual.Visible = false;
			// 
			// btnEncodeAuto
			// 
			this.btnEncodeAuto.AutoSize = true;
			this.btnEncodeAuto.Location = new System.Drawing.Point(575, 54);
			this.btnEncodeAuto.Name = "btnEncodeAuto";
			this.btnEncodeAuto.Size = new System.Drawing.Size(114, 28);
			this.btnEncodeAuto.TabIndex = 2;
			this.btnEncodeAuto.Text = "&Encode";
			this.btnEncodeAuto.UseVisualStyleBackColor = true;
			// 
			// btnEncodeClose
			// 
			this.btnEncodeClose.Location = new System.Drawing.Point(577, 235);
			this.btnEncodeClose.Name = "btnEncodeClose";
			this.btnEncodeClose.Size = new System.Drawing.Size(112, 28);
			this.btnEncodeClose.TabIndex = 5;
			this.btnEncodeClose.Text = "&Close";
			this.btnEncodeClose.UseVisualStyleBackColor = true;
			// 
			// opFileImport
			// 
			this.opFileImport.Multiselect = true;
			// 
			// TmrBusy
			// 
			this.TmrBusy.Interval = 500;
			this.TmrBusy.Tick += new System.EventHandler(this.TmrBusy_Tick);
			// 
			// TmrDetectUsb
			// 
			this.TmrDetectUsb.Tick += new System.EventHandler(this.TmrDetectUsb_Tick);
			// 
			// PbBusy
			// 
			this.PbBusy.AutoSize = false;
			this.PbBusy.Name = "PbBusy";
			this.PbBusy.Size = new System.Drawing.Size(150, 24);
			// 
			// SbMobile
			// 
			this.SbMobile.AutoSize = false;
			this.SbMobile.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.SbMobile.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.SbMobile.Name = "SbMobile";
			this.SbMobile.Size = new System.Drawing.Size(471, 25);
			this.SbMobile.Spring = true;
			this.SbMobile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusStrip1
			// 
			this.statusStrip1.AutoSize = false;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PbBusy,
            this.toolStripStatusLabel2,
            this.SbSmallMsg,
            this.SbMobile});
			this.statusStrip1.Location = new System.Drawing.Point(0, 500);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
			this.statusStrip1.Size = new System.Drawing.Size(726, 30);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 3;
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.AutoSize = false;
			this.toolStripStatusLabel2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 25);
			// 
			// SbSmallMsg
			// 
			this.SbSmallMsg.AutoSize = false;
			this.SbSmallMsg.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.SbSmallMsg.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.SbSmallMsg.Name = "SbSmallMsg";
			this.SbSmallMsg.Size = new System.Drawing.Size(90, 25);
			// 
			// MnuCall
			// 
			this.MnuCall.BackColor = System.Drawing.Color.Transparent;
			this.MnuCall.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MnuCall.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSmsFile,
            this.MnuSmsImport,
            this.MnuContact,
            this.MnuPhone,
            this.MnuHelp});
			this.MnuCall.Location = new System.Drawing.Point(0, 0);
			this.MnuCall.Name = "MnuCall";
			this.MnuCall.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
			this.MnuCall.Size = new System.Drawing.Size(726, 24);
			this.MnuCall.TabIndex = 7;
			this.MnuCall.Text = "MnuTier";
			// 
			// MnuSmsFile
			// 
			this.MnuSmsFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuFileOpen,
            this.MnuFileSample,
            this.MnuFileSave,
            this.MnuFileSaveAs,
            this.MnuFileClose,
            this.MnuFileExit});
			this.MnuSmsFile.Name = "MnuSmsFile";
			this.MnuSmsFile.Size = new System.Drawing.Size(43, 20);
			this.MnuSmsFile.Text = "&File";
			// 
			// MnuFileOpen
			// 
			this.MnuFileOpen.Name = "MnuFileOpen";
			this.MnuFileOpen.Size = new System.Drawing.Size(184, 22);
			this.MnuFileOpen.Text = "&Open...";
			this.MnuFileOpen.Click += new System.EventHandler(this.MnuFileOpen_Click);
			// 
			// MnuFileSave
			// 
			this.MnuFileSave.Name = "MnuFileSave";
			this.MnuFileSave.Size = new System.Drawing.Size(184, 22);
			this.MnuFileSave.Text = "&Save";
			this.MnuFileSave.Click += new System.EventHandler(this.MnuFileSave_Click);
			// 
			// MnuFileSaveAs
			// 
			this.MnuFileSaveAs.Name = "MnuFileSaveAs";
			this.MnuFileSaveAs.Size = new System.Drawing.Size(184, 22);
			this.MnuFileSaveAs.Text = "&Save As...";
			this.MnuFileSaveAs.Click += new System.EventHandler(this.MnuFileSaveAs_Click);
			// 
			// MnuFileClose
			// 
			this.MnuFileClose.Name = "MnuFileClose";
			this.MnuFileClose.Size = new System.Drawing.Size(184, 22);
			this.MnuFileClose.Text = "&Close";
			this.MnuFileClose.Click += new System.EventHandler(this.MnuFileClose_Click);
			// 
			// MnuFileExit
			// 
			this.MnuFileExit.Name = "MnuFileExit";
			this.MnuFileExit.Size = new System.Drawing.Size(184, 22);
			this.MnuFileExit.Text = "&Exit";
			this.MnuFileExit.Click += new System.EventHandler(this.MnuFileExit_Click);
			// 
			// MnuSmsImport
			// 
			this.MnuSmsImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuImportText,
            this.MnuImportDb});
			this.MnuSmsImport.Name = "MnuSmsImport";
			this.MnuSmsImport.Size = new System.Drawing.Size(64, 20);
			this.MnuSmsImport.Text = "&Import";
			// 
			// MnuImportText
			// 
			this.MnuImportText.Name = "MnuImportText";
			this.MnuImportText.Size = new System.Drawing.Size(139, 22);
			this.MnuImportText.Text = "&Text File";
			this.MnuImportText.Click += new System.EventHandler(this.MnuImportText_Click);
			// 
			// MnuImportDb
			// 
			this.MnuImportDb.Name = "MnuImportDb";
			this.MnuImportDb.Size = new System.Drawing.Size(139, 22);
			this.MnuImportDb.Text = "&Database";
			this.MnuImportDb.Click += new System.EventHandler(this.MnuImportDb_Click);
			// 
			// MnuContact
			// 
			this.MnuContact.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSortName,
            this.MnuSortMobile,
            this.MnuSortLastSMS});
			this.MnuContact.Name = "MnuContact";
			this.MnuContact.Size = new System.Drawing.Size(70, 20);
			this.MnuContact.Text = "&Contact";
			// 
			// MnuSortName
			// 
			this.MnuSortName.Name = "MnuSortName";
			this.MnuSortName.Size = new System.Drawing.Size(229, 22);
			this.MnuSortName.Text = "Sort By &Name";
			this.MnuSortName.Click += new System.EventHandler(this.MnuSortName_Click);
			// 
			// MnuSortMobile
			// 
			this.MnuSortMobile.Name = "MnuSortMobile";
			this.MnuSortMobile.Size = new System.Drawing.Size(229, 22);
			this.MnuSortMobile.Text = "Sort By &Mobile Number";
			this.MnuSortMobile.Click += new System.EventHandler(this.MnuSortMobile_Click);
			// 
			// MnuSortLastSMS
			// 
			this.MnuSortLastSMS.Name = "MnuSortLastSMS";
			this.MnuSortLastSMS.Size = new System.Drawing.Size(229, 22);
			this.MnuSortLastSMS.Text = "Sort By &Last SMS Date";
			this.MnuSortLastSMS.Click += new System.EventHandler(this.MnuSortLastSMS_Click);
			// 
			// MnuPhone
			// 
			this.MnuPhone.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuPhoneAdHocSMS});
			this.MnuPhone.Name = "MnuPhone";
			this.MnuPhone.Size = new System.Drawing.Size(60, 20);
			this.MnuPhone.Text = "Phone";
			// 
			// MnuPhoneAdHocSMS
			// 
			this.MnuPhoneAdHocSMS.Name = "MnuPhoneAdHocSMS";
			this.MnuPhoneAdHocSMS.Size = new System.Drawing.Size(191, 22);
			this.MnuPhoneAdHocSMS.Text = "Send ad-hoc SMS";
			this.MnuPhoneAdHocSMS.Click += new System.EventHandler(this.MnuPhoneAdHocSMS_Click);
			// 
			// MnuHelp
			// 
			this.MnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuHelpF1,
            this.MnuHelpRegister,
            this.MnuHelpAbout});
			this.MnuHelp.Name = "MnuHelp";
			this.MnuHelp.Size = new System.Drawing.Size(51, 20);
			this.MnuHelp.Text = "&Help";
			// 
			// MnuHelpF1
			// 
			this.MnuHelpF1.Name = "MnuHelpF1";
			this.MnuHelpF1.Size = new System.Drawing.Size(182, 22);
			this.MnuHelpF1.Text = "&Help - F1";
			this.MnuHelpF1.Click += new System.EventHandler(this.MnuHelpF1_Click);
			// 
			// MnuHelpRegister
			// 
			this.MnuHelpRegister.Name = "MnuHelpRegister";
			this.MnuHelpRegister.Size = new System.Drawing.Size(182, 22);
			this.MnuHelpRegister.Text = "&Register";
			this.MnuHelpRegister.Click += new System.EventHandler(this.MnuHelpRegister_Click);
			// 
			// MnuHelpAbout
			// 
			this.MnuHelpAbout.Name = "MnuHelpAbout";
			this.MnuHelpAbout.Size = new System.Drawing.Size(182, 22);
			this.MnuHelpAbout.Text = "&About QuickSMS";
			this.MnuHelpAbout.Click += new System.EventHandler(this.MnuHelpAbout_Click);
			// 
			// BtnSmsSend
			// 
			this.BtnSmsSend.Location = new System.Drawing.Point(618, 42);
			this.BtnSmsSend.Name = "BtnSmsSend";
			this.BtnSmsSend.Size = new System.Drawing.Size(101, 28);
			this.BtnSmsSend.TabIndex = 14;
			this.BtnSmsSend.Text = "&Send SMS";
			this.BtnSmsSend.UseVisualStyleBackColor = true;
			this.BtnSmsSend.Click += new System.EventHandler(this.BtnSmsSend_Click);
			// 
			// BtnSmsDelete
			// 
			this.BtnSmsDelete.Location = new System.Drawing.Point(618, 224);
			this.BtnSmsDelete.Name = "BtnSmsDelete";
			this.BtnSmsDelete.Size = new System.Drawing.Size(101, 28);
			this.BtnSmsDelete.TabIndex = 17;
			this.BtnSmsDelete.Text = "&Delete";
			this.BtnSmsDelete.UseVisualStyleBackColor = true;
			this.BtnSmsDelete.Click += new System.EventHandler(this.BtnSmsDelete_Click);
			// 
			// DgvMobile
			// 
			this.DgvMobile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DgvMobile.Location = new System.Drawing.Point(12, 36);
			this.DgvMobile.Name = "DgvMobile";
			this.DgvMobile.RowHeadersVisible = false;
			this.DgvMobile.RowHeadersWidth = 30;
			this.DgvMobile.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.DgvMobile.Size = new System.Drawing.Size(600, 220);
			this.DgvMobile.StandardTab = true;
			this.DgvMobile.TabIndex = 11;
			this.DgvMobile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgvMobile_KeyDown);
			this.DgvMobile.SelectionChanged += new System.EventHandler(this.DgvMobile_SelectionChanged);
			// 
			// BtnSmsAdd
			// 
			this.BtnSmsAdd.Location = new System.Drawing.Point(618, 76);
			this.BtnSmsAdd.Name = "BtnSmsAdd";
			this.BtnSmsAdd.Size = new System.Drawing.Size(101, 28);
			this.BtnSmsAdd.TabIndex = 15;
			this.BtnSmsAdd.Text = "&Add";
			this.BtnSmsAdd.UseVisualStyleBackColor = true;
			this.BtnSmsAdd.Click += new System.EventHandler(this.BtnSmsAdd_Click);
			// 
			// BtnSmsModify
			// 
			this.BtnSmsModify.Location = new System.Drawing.Point(618, 110);
			this.BtnSmsModify.Name = "BtnSmsModify";
			this.BtnSmsModify.Size = new System.Drawing.Size(101, 28);
			this.BtnSmsModify.TabIndex = 16;
			this.BtnSmsModify.Text = "&Modify";
			this.BtnSmsModify.UseVisualStyleBackColor = true;
			this.BtnSmsModify.Click += new System.EventHandler(this.BtnSmsModify_Click);
			// 
			// TabSms
			// 
			this.TabSms.Controls.Add(this.TpDetails);
			this.TabSms.Controls.Add(this.TpSmsHistory);
			this.TabSms.Location = new System.Drawing.Point(0, 265);
			this.TabSms.Name = "TabSms";
			this.TabSms.SelectedIndex = 0;
			this.TabSms.Size = new System.Drawing.Size(726, 232);
			this.TabSms.TabIndex = 17;
			// 
			// TpDetails
			// 
			this.TpDetails.Controls.Add(this.TxtBxLastSms);
			this.TpDetails.Controls.Add(this.BtnSmsCancel);
			this.TpDetails.Controls.Add(this.BtnSmsSave);
			this.TpDetails.Controls.Add(this.TxtBxName);
			this.TpDetails.Controls.Add(this.label10);
			this.TpDetails.Controls.Add(this.label8);
			this.TpDetails.Controls.Add(this.label1);
			this.TpDetails.Controls.Add(this.TxtBxMobileNo);
			this.TpDetails.Location = new System.Drawing.Point(4, 25);
			this.TpDetails.Name = "TpDetails";
			this.TpDetails.Padding = new System.Windows.Forms.Padding(3);
			this.TpDetails.Size = new System.Drawing.Size(718, 203);
			this.TpDetails.TabIndex = 0;
			this.TpDetails.Text = "Details";
			this.TpDetails.UseVisualStyleBackColor = true;
			// 
			// TxtBxLastSms
			// 
			this.TxtBxLastSms.Location = new System.Drawing.Point(153, 137);
			this.TxtBxLastSms.Name = "TxtBxLastSms";
			this.TxtBxLastSms.Size = new System.Drawing.Size(266, 26);
			this.TxtBxLastSms.TabIndex = 2;
			// 
			// BtnSmsCancel
			// 
			this.BtnSmsCancel.Location = new System.Drawing.Point(600, 60);
			this.BtnSmsCancel.Name = "BtnSmsCancel";
			this.BtnSmsCancel.Size = new System.Drawing.Size(101, 28);
			this.BtnSmsCancel.TabIndex = 4;
			this.BtnSmsCancel.Text = "&Cancel";
			this.BtnSmsCancel.UseVisualStyleBackColor = true;
			this.BtnSmsCancel.Click += new System.EventHandler(this.BtnSmsCancel_Click);
			// 
			// BtnSmsSave
			// 
			this.BtnSmsSave.Location = new System.Drawing.Point(600, 26);
			this.BtnSmsSave.Name = "BtnSmsSave";
			this.BtnSmsSave.Size = new System.Drawing.Size(101, 28);
			this.BtnSmsSave.TabIndex = 3;
			this.BtnSmsSave.Text = "&Save";
			this.BtnSmsSave.UseVisualStyleBackColor = true;
			this.BtnSmsSave.Click += new System.EventHandler(this.BtnSmsSave_Click);
			// 
			// TxtBxName
			// 
			this.TxtBxName.Location = new System.Drawing.Point(153, 38);
			this.TxtBxName.Name = "TxtBxName";
			this.TxtBxName.Size = new System.Drawing.Size(401, 26);
			this.TxtBxName.TabIndex = 0;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(90, 38);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(51, 16);
			this.label10.TabIndex = 37;
			this.label10.Text = "Name:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(35, 140);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(106, 16);
			this.label8.TabIndex = 36;
			this.label8.Text = "Last SMS Date:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(61, 89);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 34;
			this.label1.Text = "Mobile No:";
			// 
			// TxtBxMobileNo
			// 
			this.TxtBxMobileNo.Location = new System.Drawing.Point(153, 89);
			this.TxtBxMobileNo.Name = "TxtBxMobileNo";
			this.TxtBxMobileNo.Size = new System.Drawing.Size(227, 26);
			this.TxtBxMobileNo.TabIndex = 1;
			// 
			// TpSmsHistory
			// 
			this.TpSmsHistory.Controls.Add(this.DgvSmsHistory);
			this.TpSmsHistory.Location = new System.Drawing.Point(4, 25);
			this.TpSmsHistory.Name = "TpSmsHistory";
			this.TpSmsHistory.Padding = new System.Windows.Forms.Padding(3);
			this.TpSmsHistory.Size = new System.Drawing.Size(718, 203);
			this.TpSmsHistory.TabIndex = 1;
			this.TpSmsHistory.Text = "SMS History";
			this.TpSmsHistory.UseVisualStyleBackColor = true;
			this.TpSmsHistory.Enter += new System.EventHandler(this.TpSmsHistory_Enter);
			// 
			// DgvSmsHistory
			// 
			this.DgvSmsHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DgvSmsHistory.Location = new System.Drawing.Point(8, 6);
			this.DgvSmsHistory.Name = "DgvSmsHistory";
			this.DgvSmsHistory.RowHeadersVisible = false;
			this.DgvSmsHistory.RowHeadersWidth = 30;
			this.DgvSmsHistory.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.DgvSmsHistory.Size = new System.Drawing.Size(702, 191);
			this.DgvSmsHistory.StandardTab = true;
			this.DgvSmsHistory.TabIndex = 12;
			// 
			// SfdSave
			// 
			// 
			// MnuFileSample
			// 
			this.MnuFileSample.Name = "MnuFileSample";
			this.MnuFileSample.Size = new System.Drawing.Size(184, 22);
			this.MnuFileSample.Text = "Open sample....";
			this.MnuFileSample.Click += new System.EventHandler(this.MnuFileSample_Click);
			// 
			// FrmSms
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(726, 530);
			this.Controls.Add(this.TabSms);
			this.Controls.Add(this.BtnSmsModify);
			this.Controls.Add(this.BtnSmsAdd);
			this.Controls.Add(this.BtnSmsSend);
			this.Controls.Add(this.BtnSmsDelete);
			this.Controls.Add(this.DgvMobile);
			this.Controls.Add(this.MnuCall);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "FrmSms";
			this.Text = "QuickSMS";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSms_FormClosed);
			this.Resize += new System.EventHandler(this.FrmLoadCall_Resize);
			this.Enter += new System.EventHandler(this.FrmSms_Enter);
			this.Activated += new System.EventHandler(this.FrmSms_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSms_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmSms_HelpRequested);
			this.Load += new System.EventHandler(this.FrmLoadCall_Load);
			this.grpBxAsset.ResumeLayout(false);
			this.grpBxAsset.PerformLayout();
			this.grpBxAssetTag_Status.ResumeLayout(false);
			this.grpBxAssetTag_Status.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvAsset)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.MnuCall.ResumeLayout(false);
			this.MnuCall.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DgvMobile)).EndInit();
			this.TabSms.ResumeLayout(false);
			this.TpDetails.ResumeLayout(false);
			this.TpDetails.PerformLayout();
			this.TpSmsHistory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DgvSmsHistory)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label lbTagScanRange;
		private System.Windows.Forms.Label lbAssetFilter;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.TextBox txtTag_Id;
		private System.Windows.Forms.Label lbTagId;
		private System.Windows.Forms.TextBox txtAsset_Id;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtEmployee_Id;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtCost_Center;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtTag_UID;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtAsset_Desc;
		private System.Windows.Forms.GroupBox grpBxAsset;
		private System.Windows.Forms.GroupBox grpBxAssetTag_Status;
		private System.Windows.Forms.RadioButton rbAssetSuccess;
		private System.Windows.Forms.RadioButton rbAssetTaging;
		private System.Windows.Forms.RadioButton rbAssetNotTag;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DataGridView dgvAsset;
		private System.Windows.Forms.Button btnEncodeManual;
		private System.Windows.Forms.Button btnEncodeAuto;
		private System.Windows.Forms.Button btnEncodeClose;
		private System.Windows.Forms.OpenFileDialog opFileImport;
		private System.Windows.Forms.Timer TmrBusy;
		private System.Windows.Forms.Timer TmrDetectUsb;
		private System.Windows.Forms.ToolStripProgressBar PbBusy;
		private System.Windows.Forms.ToolStripStatusLabel SbMobile;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel SbSmallMsg;
		private System.Windows.Forms.MenuStrip MnuCall;
		private System.Windows.Forms.ToolStripMenuItem MnuSmsFile;
		private System.Windows.Forms.ToolStripMenuItem MnuFileOpen;
		private System.Windows.Forms.ToolStripMenuItem MnuFileSave;
		private System.Windows.Forms.ToolStripMenuItem MnuFileExit;
		private System.Windows.Forms.ToolStripMenuItem MnuSmsImport;
		private System.Windows.Forms.ToolStripMenuItem MnuImportText;
		private System.Windows.Forms.ToolStripMenuItem MnuContact;
		private System.Windows.Forms.ToolStripMenuItem MnuSortName;
		private System.Windows.Forms.ToolStripMenuItem MnuSortMobile;
		private System.Windows.Forms.ToolStripMenuItem MnuSortLastSMS;
		private System.Windows.Forms.ToolStripMenuItem MnuHelp;
		private System.Windows.Forms.ToolStripMenuItem MnuHelpAbout;
		private System.Windows.Forms.Button BtnSmsSend;
		private System.Windows.Forms.Button BtnSmsDelete;
		private System.Windows.Forms.DataGridView DgvMobile;
		private System.Windows.Forms.ToolStripMenuItem MnuFileSaveAs;
		private System.Windows.Forms.Button BtnSmsAdd;
		private System.Windows.Forms.Button BtnSmsModify;
		private System.Windows.Forms.ToolStripMenuItem MnuImportDb;
		private System.Windows.Forms.ToolStripMenuItem MnuHelpF1;
		private System.Windows.Forms.ToolStripMenuItem MnuHelpRegister;
		private System.Windows.Forms.TabControl TabSms;
		private System.Windows.Forms.TabPage TpDetails;
		private System.Windows.Forms.TextBox TxtBxName;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox TxtBxMobileNo;
		private System.Windows.Forms.TabPage TpSmsHistory;
		private System.Windows.Forms.DataGridView DgvSmsHistory;
		private System.Windows.Forms.Button BtnSmsCancel;
		private System.Windows.Forms.Button BtnSmsSave;
		private System.Windows.Forms.TextBox TxtBxLastSms;
		private System.Windows.Forms.SaveFileDialog SfdSave;
		private System.Windows.Forms.ToolStripMenuItem MnuFileClose;
		private System.Windows.Forms.ToolStripMenuItem MnuPhone;
		private System.Windows.Forms.ToolStripMenuItem MnuPhoneAdHocSMS;
		private System.Windows.Forms.HelpProvider HelpQuickSms;
		private System.Windows.Forms.ToolStripMenuItem MnuFileSample;

	}
}
