namespace QuickSms
{
    partial class FrmShowBusy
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
            this.LbMessage = new System.Windows.Forms.Label();
            this.PbBusy = new System.Windows.Forms.ProgressBar();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbMessage
            // 
            this.LbMessage.Location = new System.Drawing.Point(20, 16);
            this.LbMessage.Name = "LbMessage";
            this.LbMessage.Size = new System.Drawing.Size(400, 20);
            // 
            // PbBusy
            // 
            this.PbBusy.Location = new System.Drawing.Point(20, 44);
            this.PbBusy.Maximum = 20;
            this.PbBusy.Name = "PbBusy";
            this.PbBusy.Size = new System.Drawing.Size(400, 20);
            this.PbBusy.Step = 1;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(330, 76);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 28);
            this.BtnCancel.Text = "&Cancel";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmShowBusy
            // 
            this.ClientSize = new System.Drawing.Size(440, 120);
            this.ControlBox = false;
            this.Controls.Add(this.LbMessage);
            this.Controls.Add(this.PbBusy);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmShowBusy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LbMessage;
        private System.Windows.Forms.ProgressBar PbBusy;
        private System.Windows.Forms.Button BtnCancel;
    }
}
