/*
 * Tests text import into FrmSms through the FrmImport window and its TextSplitter. Import presets
 * the file name on the open dialog and clicks the import menu. Each dialog that appears is then
 * answered in turn: the file dialog, then the import window, with an append question first when
 * contacts are already loaded. The separator guess is also tested directly on a standalone
 * TextSplitter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuickSms;
using Xunit;

namespace Tests
{
    public class ImportTests
    {
        static List<string> Import(FrmSms aForm, string aFile, params Action<Form>[] aAnswers)
        {
            Ui.Get<OpenFileDialog>(aForm, "opFileImport").FileName = aFile;
            return Ui.Answering(() => Ui.Click(aForm, "MnuImportText"), aAnswers);
        }

        [Fact]
        public void ImportText_SplitsMapsAndAddsTheCompleteLines()
        {
            FrmSms lForm = Ui.OpenSms();
            try
            {
                // The blank line is skipped when the file is read, and "Carl" has a single field,
                // so its row is padded with "" to the width of 2.
                string lFile = Ui.TempFile("contacts.txt", "Ann Lee, 0123\nBob,0456\n\nCarl\n");
                List<string> lShown = new List<string>();

                List<string> lSeen = Import(lForm, lFile, Ui.Accept, f =>
                {
                    TextSplitter.TextSplitter lSplit = ((FrmImport)f).tsImport;
                    Func<string> lView = () => string.Join("|", lSplit.lstSplitField.Select(r => string.Join("/", r))) + " " + string.Join("/", lSplit.lstComboBox.Select(c => c.Text));
                    // The comma is expected to be guessed. Fields are trimmed, so " 0123" shows as
                    // "0123", and the first two combo boxes start on Name and Mobile No.
                    lShown.Add(Ui.Get<RadioButton>(f, "RbComma").Checked + " " + lView());
                    // Choosing space splits the file again: "Ann Lee, 0123" becomes three fields,
                    // so every row is padded to 3 and the third combo box is left empty.
                    Ui.Get<RadioButton>(f, "RbSpace").Checked = true;
                    lShown.Add(lView());
                    Ui.Get<RadioButton>(f, "RbComma").Checked = true;
                    Ui.Accept(f);
                });

                Assert.Equal(new[] { "Open", "Import Text - " + lFile }, lSeen);
                Assert.Equal(new[] { "True Ann Lee/0123|Bob/0456|Carl/ Name/Mobile No", "Ann/Lee,/0123|Bob,0456//|Carl// Name/Mobile No/" }, lShown);
                // Carl has no mobile number, so only two contacts are added, and the status counts
                // the one line that was left out.
                Assert.Equal("Ann Lee=0123; Bob=0456", Ui.Rows(lForm));
                Assert.Equal("WARNING :- Not all line had been imported, number of line not imported: 1", Ui.Status(lForm));

                Assert.Equal(new[] { "Importing file: You already have file opened, if you proceed the newly imported file will be appended to your existing opened file, do you wish to proceed?" },
                    Import(lForm, lFile, Ui.Reply(DialogResult.No)));
                Assert.Equal("Ann Lee=0123; Bob=0456", Ui.Rows(lForm));

                // A file of names alone gives no Mobile No column, so none of its lines is imported
                Import(lForm, Ui.TempFile("names.txt", "Dan\nEve\n"), Ui.Reply(DialogResult.Yes), Ui.Accept, Ui.Accept);
                Assert.Equal("Ann Lee=0123; Bob=0456", Ui.Rows(lForm));
                // The counter counts only this import's lines, 2, and not the total since the
                // first import.
                Assert.Equal("WARNING :- Not all line had been imported, number of line not imported: 2", Ui.Status(lForm));
            }
            finally
            {
                Ui.Close(lForm);
            }
        }

        [Fact]
        public void ImportText_StopsAtTheLineLimit()
        {
            FrmSms lForm = Ui.OpenSms();
            try
            {
                // The file has 1005 lines, 5 more than the TextSplitter reads by default.
                string lFile = Ui.TempFile("many.txt", string.Concat(Enumerable.Range(0, 1005).Select(i => "Name " + i + ",60" + i + "\n")));

                Import(lForm, lFile, Ui.Accept, Ui.Accept);

                Assert.Equal(1000, Ui.Get<DataGridView>(lForm, "DgvMobile").Rows.Count);
                Assert.Equal("WARNING :- Not all lines had been imported because the total line had exceeded its limit: 1000", Ui.Status(lForm));
            }
            finally
            {
                Ui.Close(lForm);
            }
        }

        [Fact]
        public void GuessSeparator_FindsEachSeparator_TheFirstListedOnATie()
        {
            TextSplitter.TextSplitter lSplit = new TextSplitter.TextSplitter();
            // The order of this list decides ties.
            lSplit.lstSeparator.AddRange(new[] { ',', '\t', ' ', '#', ';' });

            foreach (char lSeparator in lSplit.lstSeparator)
            {
                string lFile = Ui.TempFile("guess.txt", "Ann Lee" + lSeparator + "0123\nBob" + lSeparator + "0456\n");
                Assert.Equal(lSeparator, lSplit.GuessSeparator(lFile));
            }
            // The single line contains both ';' and ',', so both counts are 1. Only a strictly
            // greater count replaces the best, so ',', which is listed first, wins.
            Assert.Equal(',', lSplit.GuessSeparator(Ui.TempFile("tie.txt", "Ann;Lee,0123\n")));
        }
    }
}
