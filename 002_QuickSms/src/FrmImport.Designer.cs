namespace QuickSms
{
    partial class FrmImport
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
            this.GrpSeparator = new System.Windows.Forms.GroupBox();
            this.RbComma = new System.Windows.Forms.RadioButton();
            this.RbTab = new System.Windows.Forms.RadioButton();
            this.RbSpace = new System.Windows.Forms.RadioButton();
            this.RbHash = new System.Windows.Forms.RadioButton();
            this.RbSemicolon = new System.Windows.Forms.RadioButton();
            this.tsImport = new TextSplitter.TextSplitter();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.GrpSeparator.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpSeparator
            // 
            this.GrpSeparator.Controls.Add(this.RbComma);
            this.GrpSeparator.Controls.Add(this.RbTab);
            this.GrpSeparator.Controls.Add(this.RbSpace);
            this.GrpSeparator.Controls.Add(this.RbHash);
            this.GrpSeparator.Controls.Add(this.RbSemicolon);
            this.GrpSeparator.Location = new System.Drawing.Point(12, 8);
            this.GrpSeparator.Name = "GrpSeparator";
            this.GrpSeparator.Size = new System.Drawing.Size(616, 52);
            this.GrpSeparator.Text = "Separator";
            // 
            // RbComma
            // 
            this.RbComma.AutoSize = true;
            this.RbComma.Location = new System.Drawing.Point(16, 20);
            this.RbComma.Name = "RbComma";
            this.RbComma.Tag = ',';
            this.RbComma.Text = "Comma";
            this.RbComma.CheckedChanged += new System.EventHandler(this.RbSeparator_CheckedChanged);
            // 
            // RbTab
            // 
            this.RbTab.AutoSize = true;
            this.RbTab.Location = new System.Drawing.Point(116, 20);
            this.RbTab.Name = "RbTab";
            this.RbTab.Tag = '\t';
            this.RbTab.Text = "Tab";
            this.RbTab.CheckedChanged += new System.EventHandler(this.RbSeparator_CheckedChanged);
            // 
            // RbSpace
            // 
            this.RbSpace.AutoSize = true;
            this.RbSpace.Location = new System.Drawing.Point(216, 20);
            this.RbSpace.Name = "RbSpace";
            this.RbSpace.Tag = ' ';
            this.RbSpace.Text = "Space";
            this.RbSpace.CheckedChanged += new System.EventHandler(this.RbSeparator_CheckedChanged);
            // 
            // RbHash
            // 
            this.RbHash.AutoSize = true;
            this.RbHash.Location = new System.Drawing.Point(316, 20);
            this.RbHash.Name = "RbHash";
            this.RbHash.Tag = '#';
            this.RbHash.Text = "#";
            this.RbHash.CheckedChanged += new System.EventHandler(this.RbSeparator_CheckedChanged);
            // 
            // RbSemicolon
            // 
            this.RbSemicolon.AutoSize = true;
            this.RbSemicolon.Location = new System.Drawing.Point(416, 20);
            this.RbSemicolon.Name = "RbSemicolon";
            this.RbSemicolon.Tag = ';';
            this.RbSemicolon.Text = ";";
            this.RbSemicolon.CheckedChanged += new System.EventHandler(this.RbSeparator_CheckedChanged);
            // 
            // tsImport
            // 
            this.tsImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tsImport.Location = new System.Drawing.Point(12, 68);
            this.tsImport.Name = "tsImport";
            this.tsImport.Size = new System.Drawing.Size(616, 320);
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(442, 398);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(90, 28);
            this.BtnOk.Text = "&OK";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(538, 398);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 28);
            this.BtnCancel.Text = "&Cancel";
            // 
            // FrmImport
            // 
            this.AcceptButton = this.BtnOk;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(640, 438);
            this.Controls.Add(this.GrpSeparator);
            this.Controls.Add(this.tsImport);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.Name = "FrmImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Text";
            this.GrpSeparator.ResumeLayout(false);
            this.GrpSeparator.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GrpSeparator;
        private System.Windows.Forms.RadioButton RbComma;
        private System.Windows.Forms.RadioButton RbTab;
        private System.Windows.Forms.RadioButton RbSpace;
        private System.Windows.Forms.RadioButton RbHash;
        private System.Windows.Forms.RadioButton RbSemicolon;
        public TextSplitter.TextSplitter tsImport;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
