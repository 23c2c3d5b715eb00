namespace QuickSms
{
    partial class FrmSendSms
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
            this.LbMobileNo = new System.Windows.Forms.Label();
            this.TxtBxMobileNo = new System.Windows.Forms.TextBox();
            this.LbMsg = new System.Windows.Forms.Label();
            this.TxtBxMsg = new System.Windows.Forms.TextBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbMobileNo
            // 
            this.LbMobileNo.AutoSize = true;
            this.LbMobileNo.Location = new System.Drawing.Point(20, 23);
            this.LbMobileNo.Name = "LbMobileNo";
            this.LbMobileNo.Text = "Mobile No:";
            // 
            // TxtBxMobileNo
            // 
            this.TxtBxMobileNo.Location = new System.Drawing.Point(100, 20);
            this.TxtBxMobileNo.Name = "TxtBxMobileNo";
            this.TxtBxMobileNo.Size = new System.Drawing.Size(260, 20);
            this.TxtBxMobileNo.TabIndex = 0;
            // 
            // LbMsg
            // 
            this.LbMsg.AutoSize = true;
            this.LbMsg.Location = new System.Drawing.Point(20, 55);
            this.LbMsg.Name = "LbMsg";
            this.LbMsg.Text = "Message:";
            // 
            // TxtBxMsg
            // 
            this.TxtBxMsg.AcceptsReturn = true;
            this.TxtBxMsg.Location = new System.Drawing.Point(100, 52);
            this.TxtBxMsg.MaxLength = 160;
            this.TxtBxMsg.Multiline = true;
            this.TxtBxMsg.Name = "TxtBxMsg";
            this.TxtBxMsg.Size = new System.Drawing.Size(360, 100);
            this.TxtBxMsg.TabIndex = 1;
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(274, 166);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(90, 28);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "&Send";
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(370, 166);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 28);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "&Cancel";
            // 
            // FrmSendSms
            // 
            this.AcceptButton = this.BtnOk;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(480, 210);
            this.Controls.Add(this.LbMobileNo);
            this.Controls.Add(this.TxtBxMobileNo);
            this.Controls.Add(this.LbMsg);
            this.Controls.Add(this.TxtBxMsg);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSendSms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send SMS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LbMobileNo;
        public System.Windows.Forms.TextBox TxtBxMobileNo;
        private System.Windows.Forms.Label LbMsg;
        public System.Windows.Forms.TextBox TxtBxMsg;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
