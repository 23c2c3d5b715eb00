/*
 * Tests for what FrmSms shows on start and for its Help menu. These cover the splash, the empty
 * contact grid, the About box, registration and the help file. Each test opens its own form and
 * closes it in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Base;
using QuickSms;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTheSplashThenTheEmptyMainWindow()
        {
            List<string> lSplash = new List<string>();
            FrmSms lForm;
            // This timer runs on pool threads from 200 ms on, every 100 ms, while OpenSms(true)
            // shows the splash. It records whether the splash's OK button is visible at each
            // sample, and the lock guards the shared list. The timer is disposed as soon as
            // OpenSms returns.
            using (new System.Threading.Timer(s =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                    if (f is FrmAbout)
                        lock (lSplash) lSplash.Add("button " + ((FrmAbout)f).btnOk.Visible);
            }, null, 200, 100))
            {
                lForm = Ui.OpenSms(true);
            }
            try
            {
                // At least one sample must have seen the splash with its button hidden.
                Assert.Contains("button False", lSplash);
                Assert.Equal("QuickSMS", lForm.Text);
                Assert.Equal(32, lForm.Icon.Width);
                DataGridView lGrid = Ui.Get<DataGridView>(lForm, "DgvMobile");
                Assert.Equal(0, lGrid.Rows.Count);
                // Of the grid's columns, only Name and Mobile No are visible, in that order.
                Assert.Equal(new[] { "Name", "Mobile No" }, lGrid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                Assert.Equal("TpDetails", Ui.Get<TabControl>(lForm, "TabSms").SelectedTab.Name);
                Assert.Equal("No mobile phone connected or detected!", Ui.Status(lForm));
            }
            finally
            {
                Ui.Close(lForm);
            }
        }

        [Fact]
        public void HelpAbout_ShowsTheAboutBoxWithItsOkButton()
        {
            FrmSms lForm = Ui.OpenSms();
            try
            {
                string lShown = null;
                List<string> lSeen = Ui.Answering(() => Ui.Click(lForm, "MnuHelpAbout"), f =>
                {
                    lShown = Ui.Get<Label>(f, "LbProduct").Text + ", button " + ((FrmAbout)f).btnOk.Visible;
                    Ui.Accept(f);
                });

                Assert.Equal(new[] { "About QuickSMS" }, lSeen);
                Assert.Equal("QuickSms version 1.0.0.0, button True", lShown);
            }
            finally
            {
                Ui.Close(lForm);
            }
        }

        [Fact]
        public void Register_ShowsTheProductId_RejectsShortAndWrongCodes_WritesNothing()
        {
            FrmSms lForm = Ui.OpenSms();
            try
            {
                // One code is just 10 characters long, and the other has the product ID's shape
                // but the wrong value. Both must be refused.
                foreach (string lCode in new[] { "1234567890", "abcdefghijklmnopqrst-1234567890" })
                {
                    string lProduct = null, lState = null;
                    List<string> lSeen = Ui.Answering(() => Ui.Click(lForm, "MnuHelpRegister"), f =>
                    {
                        FrmRegister lReg = (FrmRegister)f;
                        lProduct = lReg.TxtBxProductID.Text;
                        lState = lReg.LbRegister.Text;
                        lReg.TxtBxReg.Text = lCode;
                        // Setting Text from code leaves Modified false, so it is set here as
                        // typing would set it.
                        lReg.TxtBxReg.Modified = true;
                        Ui.Accept(f);
                    }, Ui.Reply(DialogResult.OK));

                    // The product ID is 20 lowercase hex characters, a dash, then the first 10
                    // characters of the processor ID.
                    Assert.Matches("^Product ID: [0-9a-f]{20}-" + Regex.Escape(GeneralFunction.GetProcessorId().Substring(0, 10)) + "$", lProduct);
                    Assert.Equal("Unregistered version", lState);
                    Assert.Equal(new[] { "Register QuickSMS", "Registration fail: Invalid registration code, the code you enter is invalid" }, lSeen);
                }
                Assert.False(Ui.Get<bool>(lForm, "Registered"));
                // A refused code leaves both registry values empty.
                Assert.Equal("", GeneralFunction.RegistryLocalMachineRead(@"Software\QuickSms", "Register"));
                Assert.Equal("", GeneralFunction.RegistryLocalMachineRead(@"Software\QuickSmsKey", "Key"));
            }
            finally
            {
                Ui.Close(lForm);
            }
        }

        [Fact]
        public void Help_MenuAndF1_UseTheHelpFileBesideTheExe()
        {
            FrmSms lForm = Ui.OpenSms();
            try
            {
                string lHelp = Ui.Get<HelpProvider>(lForm, "HelpQuickSms").HelpNamespace;

                // No answers are given, so Answering would record and cancel any box that came up.
                // The empty list shows that neither the menu item nor a help request opens a modal
                // form.
                Assert.Empty(Ui.Answering(() =>
                {
                    Ui.Click(lForm, "MnuHelpF1");
                    typeof(Control).GetMethod("OnHelpRequested", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(lForm, new object[] { new HelpEventArgs(System.Drawing.Point.Empty) });
                }));
                Assert.Equal("QuickSMS.chm", Path.GetFileName(lHelp));
                // The help path may carry a "file:" prefix, which is stripped before checking that
                // the file exists.
                Assert.True(File.Exists(lHelp.Replace("file:", "")));
            }
            finally
            {
                Ui.Close(lForm);
            }
        }
    }
}
