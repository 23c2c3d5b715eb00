/*
 * Drives the FrmSms contact window the way a user would. Each test gets its own freshly opened
 * form, clicks named buttons and menus through the Ui helpers, and answers the message boxes these
 * raise. Results are checked through the grid, rendered by Ui.Rows as "Name=Mobile; ..." text, and
 * through the status text, the title and NextMobileId. The sample.sms file beside the test
 * assembly holds three contacts with sms history. Dispose closes the form unless a test has
 * already closed and disposed it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuickSms;
using Xunit;

namespace Tests
{
    public class ContactTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test opens its own form
        /// and no list state is shared.
        /// </summary>
        readonly FrmSms Form = Ui.OpenSms();
        readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.sms");

        public void Dispose()
        {
            if (!Form.IsDisposed)
                Ui.Close(Form);
        }

        DataGridView Grid
        {
            get { return Ui.Get<DataGridView>(Form, "DgvMobile"); }
        }

        // Types into the boxes, then moves on to Save as a user does, which hands the values to the list
        void Type(string aName, string aMobileNo)
        {
            TextBox lName = Ui.Get<TextBox>(Form, "TxtBxName");
            TextBox lMobileNo = Ui.Get<TextBox>(Form, "TxtBxMobileNo");
            lName.Focus();
            lName.Text = aName;
            lMobileNo.Focus();
            lMobileNo.Text = aMobileNo;
            Ui.Get<Button>(Form, "BtnSmsSave").Focus();
        }

        void Select(int aRow)
        {
            // Setting CurrentCell moves the grid's selection to that row, and that row is the one
            // Modify, Delete and the history tab act on.
            Grid.CurrentCell = Grid.Rows[aRow].Cells[1];
        }

        [Fact]
        public void Add_SaveKeepsTheContact_CancelDiscardsIt()
        {
            Ui.Click(Form, "BtnSmsAdd");
            Assert.Equal("TpDetails", Ui.Get<TabControl>(Form, "TabSms").SelectedTab.Name);
            Type("Dan", "60155500001");
            Ui.Click(Form, "BtnSmsSave");
            // Modify followed by Cancel must keep Dan as saved. The second Add is cancelled before
            // Save, so Eve never reaches the list, while PromptForSave stays set from the first
            // save.
            Ui.Click(Form, "BtnSmsModify");
            Ui.Click(Form, "BtnSmsCancel");

            Ui.Click(Form, "BtnSmsAdd");
            Type("Eve", "60155500002");
            Ui.Click(Form, "BtnSmsCancel");

            Assert.Equal("Dan=60155500001", Ui.Rows(Form));
            Assert.True(Ui.Get<bool>(Form, "PromptForSave"));
        }

        [Fact]
        public void Modify_ChangesTheSelectedContact()
        {
            Ui.OpenFile(Form, Sample);
            Select(1);

            Ui.Click(Form, "BtnSmsModify");
            Type("Benny Lim Jr", "60198765400");
            Ui.Click(Form, "BtnSmsSave");

            // Only the selected row changes, and the list keeps its order.
            Assert.Equal("Alice Tan=60123456789; Benny Lim Jr=60198765400; Chong Wei=60162223333", Ui.Rows(Form));
        }

        [Fact]
        public void Delete_AfterConfirmation_RemovesTheSelectedContacts()
        {
            Ui.OpenFile(Form, Sample);
            Select(2);

            // With one row selected, the confirmation names that contact; with several rows
            // selected, it uses a general text instead.
            Assert.Equal(new[] { "Confirm Delete: Please confirm to delete name: Chong Wei" }, Ui.Answering(() => Ui.Click(Form, "BtnSmsDelete"), Ui.Reply(DialogResult.OK)));
            Assert.Equal("Alice Tan=60123456789; Benny Lim=60198765432", Ui.Rows(Form));

            Ui.SelectAll(Form);
            Assert.Equal(new[] { "Confirm Delete: Please confirm to delete all the selected records" }, Ui.Answering(() => Ui.Click(Form, "BtnSmsDelete"), Ui.Reply(DialogResult.OK)));
            Assert.Equal("", Ui.Rows(Form));

            // Opened again, the contacts don't take the history that the deleted ones left
            Ui.OpenFile(Form, Sample);
            // Row 1 and then row 0 are selected, so the current row changes to the first contact
            // before the history tab is opened.
            Select(1);
            Select(0);
            Ui.Get<TabControl>(Form, "TabSms").SelectedTab = Ui.Get<TabPage>(Form, "TpSmsHistory");
            Assert.Equal(2, Ui.Get<DataGridView>(Form, "DgvSmsHistory").Rows.Count);
        }

        [Fact]
        public void ModifyOrDelete_WithNoContact_SaysThereIsNoRecord()
        {
            // With an empty list, both buttons only show a box, and each box takes one OK reply in
            // click order.
            Assert.Equal(new[] { "No record: There is not record to modify", "No record: There is not record to delete" }, Ui.Answering(() =>
            {
                Ui.Click(Form, "BtnSmsModify");
                Ui.Click(Form, "BtnSmsDelete");
            }, Ui.Reply(DialogResult.OK), Ui.Reply(DialogResult.OK)));
        }

        [Fact]
        public void OpenSample_StartsInTheExeFolderWithTheSample()
        {
            string lFolder = null;

            Ui.Answering(() => Ui.Click(Form, "MnuFileSample"), f =>
            {
                // The dialog's folder is read while the dialog is open, before it is accepted.
                lFolder = Ui.Get<OpenFileDialog>(Form, "opFileImport").InitialDirectory;
                Ui.Accept(f);
            });

            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), lFolder);
            // After opening, the title shows the path in brackets and the grid holds the three
            // sample contacts.
            Assert.Equal("QuickSMS (" + Sample + ")", Form.Text);
            Assert.Equal("Alice Tan=60123456789; Benny Lim=60198765432; Chong Wei=60162223333", Ui.Rows(Form));
        }

        [Fact]
        public void SaveAsThenOpen_KeepsContactsAndHistory_NewIdsFollowTheHighest()
        {
            Ui.OpenFile(Form, Sample);
            // A unique file under the temp folder keeps runs from overwriting each other.
            string lSaved = Path.Combine(Path.GetTempPath(), "quicksms-tests", Guid.NewGuid() + ".sms");
            Directory.CreateDirectory(Path.GetDirectoryName(lSaved));
            // With FileName preset, accepting the Save As dialog unchanged writes to that path.
            Ui.Get<SaveFileDialog>(Form, "SfdSave").FileName = lSaved;

            Assert.Equal(new[] { "Save As" }, Ui.Answering(() => Ui.Click(Form, "MnuFileSaveAs"), Ui.Accept));
            // Saving unchanged contacts must reproduce the sample text exactly.
            Assert.Equal(File.ReadAllText(Sample), File.ReadAllText(lSaved));
            Assert.Equal("QuickSMS (" + lSaved + ")", Form.Text);
            Assert.Equal("Saved to: '" + lSaved + "', total record: 3", Ui.Status(Form));

            Ui.Click(Form, "MnuFileClose");
            Ui.OpenFile(Form, lSaved);
            Select(0);
            TabControl lTabs = Ui.Get<TabControl>(Form, "TabSms");
            lTabs.SelectedTab = Ui.Get<TabPage>(Form, "TpSmsHistory");
            // History cells 2 and 3 hold the status and the message. The line break inside the
            // message must survive both the save and the open.
            Assert.Equal(new[] { "OK Meeting moved to Friday", "Fail Reminder:\r\nbring the report" },
                Ui.Get<DataGridView>(Form, "DgvSmsHistory").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + " " + r.Cells[3].Value));
            // The loaded ids run 0 to 2, so the next id is one past the highest, 3.
            Assert.Equal(3, Form.NextMobileId);

            Ui.Click(Form, "BtnSmsAdd");
            Type("Dan", "60155500001");
            Ui.Click(Form, "BtnSmsSave");
            // The list already has a file name, so Save shows no dialog. The new contact is
            // written as a tab-separated id, name and mobile, followed by an empty last field.
            Assert.Empty(Ui.Answering(() => Ui.Click(Form, "MnuFileSave")));
            Assert.EndsWith("3\tDan\t60155500001\t", File.ReadAllLines(lSaved).Last());
        }

        [Fact]
        public void Open_IntoAList_AsksThenAppends()
        {
            Ui.OpenFile(Form, Sample);

            // Opening while contacts are loaded shows the file dialog and then the append
            // question. Answering Yes adds the three sample contacts again, giving 6 rows.
            Assert.Equal(new[] { "Open", "Appending file: You already have file opened, if you proceed to open this file they will be appended to your existing opened file, do you wish to proceed?" },
                Ui.OpenFile(Form, Sample, DialogResult.Yes));

            Assert.Equal(6, Grid.Rows.Count);
            Assert.True(Ui.Get<bool>(Form, "PromptForSave"));
            // Row 3 is the first appended contact and carries the same two history entries as the
            // original.
            Select(3);
            Ui.Get<TabControl>(Form, "TabSms").SelectedTab = Ui.Get<TabPage>(Form, "TpSmsHistory");
            Assert.Equal(2, Ui.Get<DataGridView>(Form, "DgvSmsHistory").Rows.Count);
        }

        [Fact]
        public void Close_AsksWhenUnsaved_ThenEmptiesTheList()
        {
            Ui.OpenFile(Form, Sample);
            Ui.Click(Form, "BtnSmsAdd");
            Type("Dan", "60155500001");
            Ui.Click(Form, "BtnSmsSave");

            // Answering No keeps the 3 sample contacts plus Dan. Answering Yes empties the list,
            // resets the title and resets NextMobileId to 0.
            Assert.Equal(new[] { "Confirm Exit: Do you want to close without saving your previous changes?" }, Ui.Answering(() => Ui.Click(Form, "MnuFileClose"), Ui.Reply(DialogResult.No)));
            Assert.Equal(4, Grid.Rows.Count);
            Ui.Answering(() => Ui.Click(Form, "MnuFileClose"), Ui.Reply(DialogResult.Yes));

            Assert.Equal(0, Grid.Rows.Count);
            Assert.Equal("QuickSMS", Form.Text);
            Assert.Equal(0, Form.NextMobileId);
        }

        [Fact]
        public void ExitAndCloseBox_AskWhenUnsaved_NoKeepsTheWindow()
        {
            Ui.Click(Form, "BtnSmsAdd");
            Type("Dan", "60155500001");
            Ui.Click(Form, "BtnSmsSave");
            string lQuestion = "Confirm Exit: You had made changes, do you want to quit without saving?";

            // The Exit menu and the window's close box ask the same question. No keeps the window
            // open, and Yes closes and disposes it, which is why Dispose checks IsDisposed.
            Assert.Equal(new[] { lQuestion }, Ui.Answering(() => Ui.Click(Form, "MnuFileExit"), Ui.Reply(DialogResult.No)));
            Assert.True(Form.Visible);
            Assert.Equal(new[] { lQuestion }, Ui.Answering(() => Form.Close(), Ui.Reply(DialogResult.Yes)));
            Assert.True(Form.IsDisposed);
        }

        [Fact]
        public void Sort_EachMenuSortsByItsColumn_AgainReverses()
        {
            // The rows are tab-separated id, name, mobile and date, with names, mobiles and dates
            // in different orders, so each sort produces a distinct order.
            Ui.OpenFile(Form, Ui.TempFile("sort.sms", "0\tCat\t0300\t01-Jan-2026 09:00:00 AM\n1\tAmy\t0200\t03-Jan-2026 09:00:00 AM\n2\tBob\t0100\t02-Jan-2026 09:00:00 AM\n"));

            foreach (var lSort in new[] { Tuple.Create("MnuSortName", 1), Tuple.Create("MnuSortMobile", 2), Tuple.Create("MnuSortLastSMS", 3) })
            {
                Ui.Click(Form, lSort.Item1);
                string[] lFirst = Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[lSort.Item2].Value).ToArray();
                Ui.Click(Form, lSort.Item1);
                string[] lAgain = Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[lSort.Item2].Value).ToArray();

                // The first click may sort either way; the test only requires a sorted order, and
                // that the second click reverses it exactly.
                Assert.Contains(lFirst, new[] { lFirst.OrderBy(v => v).ToArray(), lFirst.OrderByDescending(v => v).ToArray() });
                Assert.Equal(lFirst.Reverse(), lAgain);
            }
        }

        [Fact]
        public void ImportDatabase_SaysItIsNotAvailable()
        {
            // Importing from a database only shows a notice and imports nothing.
            Assert.Equal(new[] { "Import from Database: This feature is not available for now, please contact us at 'support@smsvendor.example' to enable this feature" },
                Ui.Answering(() => Ui.Click(Form, "MnuImportDb"), Ui.Reply(DialogResult.OK)));
        }
    }
}
