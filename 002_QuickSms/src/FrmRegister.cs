/*
 * Registration dialog whose public controls callers fill and read directly.
 */
using System.Windows.Forms;

namespace QuickSms
{
    public partial class FrmRegister : Form
    {
        public FrmRegister()
        {
            InitializeComponent();
        }
    }
}
