using System;
using System.Windows.Forms;

namespace QuickSms
{
    /// <summary>
    /// A modeless progress form for a long run on the UI thread. The run calls ShowBusy between
    /// its steps; once Cancel has been pressed, ShowBusy throws.
    /// </summary>
    public partial class FrmShowBusy : Form
    {
        private bool Cancelled = false;

        public FrmShowBusy()
        {
            InitializeComponent();
        }

        public void SetupAndShow(IWin32Window aOwner, string aMessage)
        {
            LbMessage.Text = aMessage;
            if (!Visible)
            {
                Show(aOwner);
            }
            Refresh();
        }

        public void ShowBusy(string aMessage)
        {
            LbMessage.Text = aMessage;
            if (PbBusy.Value == PbBusy.Maximum)
            {
                PbBusy.Value = 0;
            }
            PbBusy.PerformStep();

            // Repaint and take the Cancel click
            Application.DoEvents();
            if (Cancelled)
            {
                throw new OperationCanceledException("Cancelled by user");
            }
        }

        public void Finish()
        {
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Cancelled = true;
        }
    }
}
