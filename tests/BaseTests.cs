/*
 * Exercises the shared form and helper library against real WinForms windows and a live MySQL
 * database. Forms are shown and pumped with Application.DoEvents so that layout and activation
 * have run before the asserts. Message boxes are answered through Ui.Answering, whose returned
 * list of "caption: text" strings the tests compare. The logger tests redirect Console.Out and
 * reset the static Logger.LogStream in finally blocks, so a failing assert cannot leave output
 * redirected or leave a stream that later tests would write to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Base;
using Lib;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    public class BaseTests
    {
        [Fact]
        public void FrmBase_OpensCentredOnTheScreen()
        {
            using (FrmBase lForm = new FrmBase())
            {
                lForm.Show();
                Application.DoEvents();
                Assert.Equal("Base", lForm.Text);
                // Integer division rounds down: on a 1920-pixel-wide screen, a 301-pixel-wide form
                // is expected at Left (1920 - 301) / 2 = 809.
                Assert.Equal((Screen.PrimaryScreen.Bounds.Width - lForm.Width) / 2, lForm.Left);
                Assert.Equal((Screen.PrimaryScreen.Bounds.Height - lForm.Height) / 2, lForm.Top);
            }
        }

        [Fact]
        public void SetCenter_MdiChild_CentresInTheClientAreaLessNamedControls()
        {
            using (Form lParent = new Form())
            {
                lParent.IsMdiContainer = true;
                lParent.ClientSize = new System.Drawing.Size(800, 600);
                Panel lBar = new Panel();
                lBar.Name = "PnlBar";
                lBar.Height = 40;
                lBar.Dock = DockStyle.Top;
                lParent.Controls.Add(lBar);
                lParent.Show();
                Form lChild = new Form();
                lChild.MdiParent = lParent;
                lChild.Size = new System.Drawing.Size(300, 200);

                // With an 800x600 client area and the 40-pixel PnlBar docked at the top, the test
                // expects Left (800 - 300) / 2 = 250 and Top (600 - 40 - 200) / 2 = 180. The
                // panel's height is taken off before centring.
                GeneralFunction.SetCenter(lChild);

                Assert.Equal((lParent.ClientRectangle.Width - 300) / 2, lChild.Left);
                Assert.Equal((lParent.ClientRectangle.Height - 40 - 200) / 2, lChild.Top);
            }
        }

        [Fact]
        public void CannotEmpty_WarnsAndFocusesAnEmptyBox()
        {
            using (Form lForm = new Form())
            {
                TextBox lBox = new TextBox();
                lForm.Controls.Add(lBox);
                lForm.Controls.Add(new TextBox());
                lForm.Show();
                // Focus starts on the other box, so the later Focused assert shows that
                // CannotEmpty itself moved focus back to the empty box.
                lForm.Controls[1].Focus();
                // Two spaces count as empty, so the check must trim before testing the length.
                lBox.Text = "  ";
                bool lResult = true;

                // CannotEmpty does not return until its warning is answered with OK, so the call
                // runs inside Answering with one reply queued.
                List<string> lSeen = Ui.Answering(() => lResult = GeneralFunction.CannotEmpty(lBox, "Name"), Ui.Reply(DialogResult.OK));

                Assert.False(lResult);
                Assert.Equal(new[] { "Name Error: Name cannot be empty, please fill it in" }, lSeen);
                Assert.True(lBox.Focused);
                lBox.Text = "Ann";
                // Once the box holds text, no dialog appears, so Answering is given no replies and
                // must return an empty list.
                Assert.Empty(Ui.Answering(() => lResult = GeneralFunction.CannotEmpty(lBox, "Name")));
                Assert.True(lResult);
            }
        }

        [Fact]
        public void EncryptPassword_IsUpperCaseHexMd5()
        {
            // "abc" is the standard MD5 test input, and the expected result is its 32-digit hex
            // digest written in upper case with no separators.
            Assert.Equal("90DAD17FCFF9DC007EECF3757E79146E", GeneralFunction.EncryptPassword("abc"));
        }

        [Fact]
        public void MdiChildNotCreated_TrueForANewFormAndActivatesAnExistingChild()
        {
            using (Form lParent = new Form())
            {
                lParent.IsMdiContainer = true;
                lParent.Show();
                Form lFirst = new Form();
                lFirst.MdiParent = lParent;
                lFirst.Show();
                Form lSecond = new Form();
                lSecond.MdiParent = lParent;
                lSecond.Show();

                // A form that is not yet a child of lParent counts as not created.
                Assert.True(GeneralFunction.MdiChildNotCreated(lParent, new Form()));
                // Passing an existing child returns false and activates it. lSecond was shown last
                // and is active, so the activation only becomes visible in ActiveMdiChild after
                // DoEvents.
                Assert.False(GeneralFunction.MdiChildNotCreated(lParent, lFirst));
                Application.DoEvents();
                Assert.Same(lFirst, lParent.ActiveMdiChild);
            }
        }

        [Fact]
        public void PreventMenuMerge_AndRemoveCloseButton()
        {
            using (FrmBase lForm = new FrmBase())
            {
                MenuStrip lMenu = new MenuStrip();
                ToolStripMenuItem lFile = new ToolStripMenuItem("File");
                lMenu.Items.Add(lFile);
                Panel lPanel = new Panel();
                // The menu sits inside a panel rather than directly on the form, so the test
                // expects PreventMenuMerge to reach menus held by child controls.
                lPanel.Controls.Add(lMenu);
                lForm.Controls.Add(lPanel);
                lForm.Show();

                lForm.PreventMenuMerge();
                GeneralFunction.RemoveCloseButton(lForm);

                // Only the item's MergeAction is checked; RemoveCloseButton is called on the shown
                // form just to run it without an exception.
                Assert.Equal(MergeAction.Remove, lFile.MergeAction);
            }
        }

        [Fact]
        public void ConnectDb_SharesOneConnection_ConnectDbOwn_OpensANewOne()
        {
            MySqlConnection lShared = GeneralFunction.ConnectDb();
            Assert.Equal(System.Data.ConnectionState.Open, lShared.State);
            // ConnectDb hands back the same open connection on each call, whereas ConnectDbOwn
            // opens a separate one that the caller owns and disposes.
            Assert.Same(lShared, GeneralFunction.ConnectDb());
            using (MySqlConnection lOwn = GeneralFunction.ConnectDbOwn())
            {
                Assert.Equal(System.Data.ConnectionState.Open, lOwn.State);
                Assert.NotSame(lShared, lOwn);
                Assert.Equal("servicedesk", lOwn.Database);
            }
        }

        [Fact]
        public void Logger_FiltersByLevel_WritesConsoleAndFile_LogsAnExceptionLineByLine()
        {
            string lFile = Ui.TempFile("logger.log", "");
            StringWriter lConsole = new StringWriter();
            TextWriter lOut = Console.Out;
            Console.SetOut(lConsole);
            try
            {
                // At INFO level the DEBG entry is dropped, and the assert further down expects the
                // file and the console to hold identical lines.
                Logger lLog = new Logger(lFile, Logger.INFO, true, false);
                lLog.Log(Logger.DEBG, "hidden detail");
                lLog.Log(Logger.INFO, "Loader", "started");
                try
                {
                    throw new InvalidOperationException("first line\nsecond line");
                }
                catch (Exception Ex)
                {
                    // An exception is logged line by line: each line of the message gets its own
                    // "(Eror) (Loader)" entry, and the stack trace adds a line naming this test
                    // method.
                    lLog.Log("Loader", Ex);
                }
                // Closing before the file is read flushes the writer and releases the file.
                lLog.Close();
            }
            finally
            {
                Console.SetOut(lOut);
                Logger.LogStream = null;
            }

            string[] lLines = File.ReadAllLines(lFile);
            Assert.DoesNotContain(lLines, l => l.Contains("hidden"));
            Assert.EndsWith("(Info) (Loader) started", lLines[0]);
            Assert.EndsWith("(Eror) (Loader) first line", lLines[1]);
            Assert.EndsWith("(Eror) (Loader) second line", lLines[2]);
            Assert.Contains(lLines, l => l.Contains("(Eror) (Loader)") && l.Contains("Logger_FiltersByLevel"));
            // The console text is split on NewLine with empty entries dropped, so it can be
            // compared line for line with the file.
            Assert.Equal(lLines, lConsole.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void Logger_NewFile_ConsoleOnlyLoggers_AndClose_LeaveEachFileLogging()
        {
            string lFirst = Ui.TempFile("first.log", ""), lSecond = Ui.TempFile("second.log", "");
            // The first file is deleted so that the logger has to create it.
            File.Delete(lFirst);
            try
            {
                // A console-only logger at NONE is closed before the file logger starts, and
                // another is created while it is open. The single "kept" line shows that neither
                // one closes or replaces the stream the file logger writes to.
                new Logger(Logger.NONE).Close();
                Logger lLog = new Logger(lFirst, Logger.INFO, false, false);
                new Logger(Logger.NONE);
                lLog.Log(Logger.INFO, "kept");
                lLog.Close();
                // After the first logger is closed, a new logger starts writing its own file
                // instead of appending to the first one.
                Logger lNext = new Logger(lSecond, Logger.INFO, false);
                lNext.Log(Logger.INFO, "next");
                lNext.Close();
            }
            finally
            {
                Logger.LogStream = null;
            }

            // Single throws unless the file holds exactly one line, so any stray or duplicated
            // entry fails the test.
            Assert.EndsWith("(Info) kept", File.ReadAllLines(lFirst).Single());
            Assert.EndsWith("(Info) next", File.ReadAllLines(lSecond).Single());
        }

        [Fact]
        public void Config_CreatesItsMissingTable_StoresTheDefault_UpdatesAndReadsBack()
        {
            using (MySqlConnection lConn = GeneralFunction.ConnectDbOwn())
            {
                // Dropping the table first makes Config's constructor create it anew.
                new MySqlCommand("DROP TABLE IF EXISTS config", lConn).ExecuteNonQuery();
                Config lConfig = new Config(lConn, new Logger(Logger.NONE), "TESTS");

                // The first read with a default stores it, so the read without a default also gets
                // "5". UpdateConfig then replaces the value, a missing key without a default gives
                // "", and the count of 1 shows that neither the update nor the miss added rows.
                Assert.Equal("5", lConfig.GetConfig("RETRY", "5"));
                Assert.Equal("5", lConfig.GetConfig("RETRY"));
                lConfig.UpdateConfig("RETRY", "7");
                Assert.Equal("7", lConfig.GetConfig("RETRY", "5"));
                Assert.Equal("", lConfig.GetConfig("MISSING"));
                Assert.Equal(1L, new MySqlCommand("SELECT COUNT(*) FROM config", lConn).ExecuteScalar());
            }
        }
    }
}
