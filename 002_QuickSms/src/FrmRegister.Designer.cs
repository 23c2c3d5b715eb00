namespace QuickSms
{
    partial class FrmRegister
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
            this.TxtBxProductID = new System.Windows.Forms.TextBox();
            this.LbCode = new System.Windows.Forms.Label();
            this.TxtBxReg = new System.Windows.Forms.TextBox();
            this.LbRegister = new System.Windows.Forms.Label();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TxtBxProductID
            // 
            this.TxtBxProductID.Location = new System.Drawing.Point(20, 20);
            this.TxtBxProductID.Name = "TxtBxProductID";
            this.TxtBxProductID.ReadOnly = true;
            this.TxtBxProductID.Size = new System.Drawing.Size(440, 20);
            this.TxtBxProductID.TabStop = false;
            // 
            // LbCode
            // 
            this.LbCode.AutoSize = true;
            this.LbCode.Location = new System.Drawing.Point(20, 56);
            this.LbCode.Name = "LbCode";
            this.LbCode.Text = "Registration code:";
            // 
            // TxtBxReg
            // 
            this.TxtBxReg.Location = new System.Drawing.Point(20, 76);
            this.TxtBxReg.Name = "TxtBxReg";
            this.TxtBxReg.Size = new System.Drawing.Size(440, 20);
            this.TxtBxReg.TabIndex = 0;
            // 
            // LbRegister
            // 
            this.LbRegister.AutoSize = true;
            this.LbRegister.Location = new System.Drawing.Point(20, 116);
            this.LbRegister.Name = "LbRegister";
            // 
            // BtnOk
            // 
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(274, 110);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(90, 28);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.Text = "&OK";
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(370, 110);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 28);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "&Cancel";
            // 
            // FrmRegister
            // 
            this.AcceptButton = this.BtnOk;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(480, 156);
            this.Controls.Add(this.TxtBxProductID);
            this.Controls.Add(this.LbCode);
            this.Controls.Add(this.TxtBxReg);
            this.Controls.Add(this.LbRegister);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register QuickSMS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox TxtBxProductID;
        private System.Windows.Forms.Label LbCode;
        public System.Windows.Forms.TextBox TxtBxReg;
        public System.Windows.Forms.Label LbRegister;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
