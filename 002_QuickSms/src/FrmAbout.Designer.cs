namespace QuickSms
{
    partial class FrmAbout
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
            this.LbProduct = new System.Windows.Forms.Label();
            this.LbDescription = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbProduct
            // 
            this.LbProduct.Font = new System.Drawing.Font("Lucida Sans Unicode", 12F, System.Drawing.FontStyle.Bold);
            this.LbProduct.Location = new System.Drawing.Point(20, 20);
            this.LbProduct.Name = "LbProduct";
            this.LbProduct.Size = new System.Drawing.Size(340, 28);
            // 
            // LbDescription
            // 
            this.LbDescription.Location = new System.Drawing.Point(20, 56);
            this.LbDescription.Name = "LbDescription";
            this.LbDescription.Size = new System.Drawing.Size(340, 40);
            this.LbDescription.Text = "Sends SMS to your contacts through a mobile phone attached to the PC.";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(270, 104);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 28);
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(380, 146);
            this.Controls.Add(this.LbProduct);
            this.Controls.Add(this.LbDescription);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About QuickSMS";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LbProduct;
        private System.Windows.Forms.Label LbDescription;
        public System.Windows.Forms.Button btnOk;
    }
}
