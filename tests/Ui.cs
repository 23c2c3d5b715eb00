using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuickSms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the forms as a user would: answers the modal forms that come up, clicks the forms'
    /// own menu items and buttons, and reads their members.
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object aObj, string aName)
        {
            return (T)Field(aObj.GetType(), aName).GetValue(aObj);
        }

        public static void Set(object aObj, string aName, object aValue)
        {
            Field(aObj.GetType(), aName).SetValue(aObj, aValue);
        }

        static FieldInfo Field(Type aType, string aName)
        {
            for (; aType != null; aType = aType.BaseType)
            {
                FieldInfo lField = aType.GetField(aName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                if (lField != null)
                    return lField;
            }
            throw new MissingFieldException(aName);
        }

        /// <summary>Clicks the menu item or button held in field aName of aForm.</summary>
        public static void Click(object aForm, string aName)
        {
            object lItem = Get<object>(aForm, aName);
            if (lItem is ToolStripItem)
                ((ToolStripItem)lItem).PerformClick();
            else
                ((Button)lItem).PerformClick();
        }

        /// <summary>
        /// Runs aRun while a timer answers the modal forms that it brings up, in turn, with
        /// aAnswers (any further one is cancelled). Returns "caption: text" of each.
        /// </summary>
        public static List<string> Answering(Action aRun, params Action<Form>[] aAnswers)
        {
            List<string> lSeen = new List<string>();
            Queue<Action<Form>> lAnswers = new Queue<Action<Form>>(aAnswers);
            HashSet<Form> lDone = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer lTimer = new Timer();
            lTimer.Interval = 100;
            lTimer.Tick += (s, e) =>
            {
                foreach (Form lForm in new ArrayList(Application.OpenForms))
                {
                    if (lForm.Modal && lForm.Visible && !lDone.Contains(lForm))
                    {
                        lDone.Add(lForm);
                        FieldInfo lText = lForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        lSeen.Add(lForm.Text + (lText != null ? ": " + lText.GetValue(lForm) : ""));
                        if (lAnswers.Count > 0)
                            lAnswers.Dequeue()(lForm);
                        else
                            lForm.DialogResult = DialogResult.Cancel;
                        return;
                    }
                }
            };
            lTimer.Start();
            try
            {
                aRun();
            }
            finally
            {
                lTimer.Stop();
                lTimer.Dispose();
            }
            return lSeen;
        }

        public static Action<Form> Reply(DialogResult aResult)
        {
            return f => f.DialogResult = aResult;
        }

        // Clicks the form's accept button from its message loop, so that a box it brings up is answered in turn
        public static readonly Action<Form> Accept = f => f.BeginInvoke((Action)(() => ((Button)f.AcceptButton).PerformClick()));

        /// <summary>Lets the message loop run until aDone holds or aTimeout ms have passed.</summary>
        public static bool WaitFor(Func<bool> aDone, int aTimeout)
        {
            DateTime lUntil = DateTime.Now.AddMilliseconds(aTimeout);
            while (!aDone() && DateTime.Now < lUntil)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return aDone();
        }

        /// <summary>FrmSms shown as the program shows it; the splash only when asked for.</summary>
        public static FrmSms OpenSms(bool aSplash = false)
        {
            FrmSms.MdiChild = !aSplash;
            FrmSms lForm = new FrmSms();
            lForm.Show();
            Application.DoEvents();
            return lForm;
        }

        public static void Close(FrmSms aForm)
        {
            Set(aForm, "PromptForSave", false);
            Modem lPhone = Get<Modem>(aForm, "MobilePhone");
            if (lPhone != null)
                lPhone.Close();
            aForm.Close();
            aForm.Dispose();
        }

        /// <summary>The contact list as "Name=Mobile No; ..." in the grid's order.</summary>
        public static string Rows(FrmSms aForm)
        {
            return string.Join("; ", Get<DataGridView>(aForm, "DgvMobile").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "=" + r.Cells[2].Value));
        }

        public static string Status(FrmSms aForm)
        {
            return Get<ToolStripStatusLabel>(aForm, "SbMobile").Text;
        }

        /// <summary>Opens aFile with File -> Open, answering the append question with aAppend.</summary>
        public static List<string> OpenFile(FrmSms aForm, string aFile, DialogResult aAppend = DialogResult.Yes)
        {
            Get<OpenFileDialog>(aForm, "opFileImport").FileName = aFile;
            return Answering(() => Click(aForm, "MnuFileOpen"), Accept, Reply(aAppend));
        }

        /// <summary>Clicks the first contact, then selects them all.</summary>
        public static DataGridView SelectAll(FrmSms aForm)
        {
            DataGridView lGrid = Get<DataGridView>(aForm, "DgvMobile");
            if (lGrid.Rows.Count > 0)
                lGrid.CurrentCell = lGrid.Rows[0].Cells[1];
            lGrid.SelectAll();
            return lGrid;
        }

        public static string TempFile(string aName, string aText)
        {
            string lPath = Path.Combine(Path.GetTempPath(), "quicksms-tests", aName);
            Directory.CreateDirectory(Path.GetDirectoryName(lPath));
            File.WriteAllText(lPath, aText);
            return lPath;
        }

        public static string Stubs
        {
            get
            {
                DirectoryInfo lDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(lDir.FullName, "stubs")))
                    lDir = lDir.Parent;
                return Path.Combine(lDir.FullName, "stubs");
            }
        }

        public const string PhonePort = "/dev/ttyUSB0";

        /// <summary>Starts the stand-in phone on PhonePort, writing sent SMS to aOutbox.</summary>
        public static Process StartPhone(string aOutbox)
        {
            File.Delete(aOutbox);
            Process lPhone = Process.Start("python3", Path.Combine(Stubs, "phone.py") + " " + PhonePort + " " + aOutbox);
            WaitFor(() => File.Exists(PhonePort), 5000);
            return lPhone;
        }

        public static void Signal(Process aPhone, string aSignal)
        {
            Process.Start("kill", "-" + aSignal + " " + aPhone.Id).WaitForExit();
        }

        public static void StopPhone(Process aPhone)
        {
            Signal(aPhone, "TERM");
            aPhone.WaitForExit(5000);
        }
    }
}
