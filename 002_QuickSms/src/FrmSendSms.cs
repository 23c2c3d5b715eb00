/*
 * Collects a mobile number and a message. When MobilePhone is set, the dialog sends the SMS itself
 * and reports the outcome in a message box.
 */
using System;
using System.Windows.Forms;
using Base;

namespace QuickSms
{
    public partial class FrmSendSms : Form
    {
        // Set for an ad-hoc SMS: OK then sends through it. Left null, the caller sends.
        public Modem MobilePhone;

        public FrmSendSms()
        {
            InitializeComponent();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // If either CannotEmpty check returns false, nothing is sent and the dialog stays
            // open.
            if (!GeneralFunction.CannotEmpty(TxtBxMobileNo, "Mobile No") || !GeneralFunction.CannotEmpty(TxtBxMsg, "Message"))
            {
                return;
            }

            if (MobilePhone != null)
            {
                string lLog = "";
                // The wait cursor covers the blocking serial exchange, whose final reply alone may
                // take up to 20 seconds.
                this.Cursor = Cursors.WaitCursor;
                string lStatus = MobilePhone.SendSms(TxtBxMobileNo.Text.Trim(), TxtBxMsg.Text.Trim(), ref lLog);
                this.Cursor = Cursors.Default;

                if (lStatus == "OK")
                {
                    MessageBox.Show("The SMS has been sent to '" + TxtBxMobileNo.Text.Trim() + "'", "Send SMS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("The SMS to '" + TxtBxMobileNo.Text.Trim() + "' could not be sent", "Send SMS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // This closes a ShowDialog-shown dialog with OK even after a failed send, so callers
            // see OK either way.
            DialogResult = DialogResult.OK;
        }
    }
}
