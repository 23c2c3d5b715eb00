/*
 * Form that centers itself when loaded and can flag its menu-strip items so that, shown as an MDI
 * child, those items are removed from the merged parent menu rather than added to it.
 */
using System;
using System.Windows.Forms;

namespace Base
{
    public partial class FrmBase : Form
    {
        public FrmBase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs at Load, after InitializeComponent has fixed the size, so SetCenter works with the
        /// final width and height.
        /// </summary>
        private void FrmBase_Load(object sender, EventArgs e)
        {
            GeneralFunction.SetCenter(this);
        }
        public void PreventMenuMerge()
        {
            PreventMenuMerge(this);
        }
        public void PreventMenuMerge(Control aForm)
        {
            foreach (Control lComp in aForm.Controls)
            {
                if (lComp.HasChildren)
                {
                    foreach (Control lCtrl in aForm.Controls)
                    {
                        PreventMenuMerge(lCtrl);
                    }
                }
                else
                {
                    string lTyp = lComp.GetType().ToString();
                    // Matches the exact type name, so a class derived from MenuStrip is not
                    // treated as one.
                    if (lTyp.Equals("System.Windows.Forms.MenuStrip"))
                    {
                        MenuStrip lMnuStrip = (MenuStrip)lComp;
                        foreach (ToolStripMenuItem lMnuItem in lMnuStrip.Items)
                        {
                            lMnuItem.MergeAction = MergeAction.Remove;
                        }
                    }
                }
            }
        }
    }
}
