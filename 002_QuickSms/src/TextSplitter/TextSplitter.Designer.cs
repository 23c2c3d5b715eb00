namespace TextSplitter
{
    partial class TextSplitter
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
            this.PnlCombo = new System.Windows.Forms.Panel();
            this.DgvSplit = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DgvSplit)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlCombo
            // 
            this.PnlCombo.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlCombo.Name = "PnlCombo";
            this.PnlCombo.Size = new System.Drawing.Size(600, 30);
            // 
            // DgvSplit
            // 
            this.DgvSplit.AllowUserToAddRows = false;
            this.DgvSplit.AllowUserToDeleteRows = false;
            this.DgvSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvSplit.Name = "DgvSplit";
            this.DgvSplit.ReadOnly = true;
            this.DgvSplit.RowHeadersVisible = false;
            // 
            // TextSplitter
            // 
            this.Controls.Add(this.DgvSplit);
            this.Controls.Add(this.PnlCombo);
            this.Name = "TextSplitter";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.DgvSplit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel PnlCombo;
        private System.Windows.Forms.DataGridView DgvSplit;
    }
}
