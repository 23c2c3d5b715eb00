/*
 * Shows the running assembly's name and version in an About box and closes it on OK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace QuickSms
{
    public partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            InitializeComponent();
            AssemblyName lName = Assembly.GetExecutingAssembly().GetName();
            // This line must follow InitializeComponent, which is what creates LbProduct.
            LbProduct.Text = lName.Name + " version " + lName.Version;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
