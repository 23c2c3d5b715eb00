using System;
using System.Windows.Forms;

namespace QuickSms
{
    public partial class FrmImport : Form
    {
        public FrmImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selects the option of aSeparator, one of FrmSms's separators.
        /// </summary>
        public void CheckSeparator(char aSeparator)
        {
            foreach (RadioButton lOption in GrpSeparator.Controls)
            {
                if ((char)lOption.Tag == aSeparator)
                {
                    lOption.Checked = true;
                }
            }
        }

        private void RbSeparator_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton lOption = (RadioButton)sender;

            // Split the displayed file again with the chosen separator
            if (lOption.Checked && tsImport.strFileName != "")
            {
                tsImport.FileToDisplay(tsImport.strFileName, (char)lOption.Tag);
            }
        }
    }
}
