using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TextSplitter
{
    /// <summary>
    /// Shows a text file split into columns, with a combo box above each column telling what the
    /// column holds ("", "Name" or "Mobile No").
    /// </summary>
    public partial class TextSplitter : UserControl
    {
        public List<char> lstSeparator = new List<char>();
        public List<string[]> lstSplitField = new List<string[]>();
        public List<ComboBox> lstComboBox = new List<ComboBox>();
        public int intMaxLine = 1000;
        // The file last displayed, split again when another separator is chosen
        public string strFileName = "";

        private const int intGuessLine = 10;
        private const int intColumnWidth = 150;

        public TextSplitter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The listed separator found in the most of the file's first lines; the first in the
        /// list on a tie.
        /// </summary>
        public char GuessSeparator(string aFile)
        {
            List<string> lLines = ReadLines(aFile, intGuessLine);
            char lBest = lstSeparator[0];
            int lBestCount = -1;

            foreach (char lSeparator in lstSeparator)
            {
                int lCount = lLines.FindAll(lLine => lLine.IndexOf(lSeparator) >= 0).Count;
                if (lCount > lBestCount)
                {
                    lBest = lSeparator;
                    lBestCount = lCount;
                }
            }

            return lBest;
        }

        /// <summary>
        /// Splits at most intMaxLine non-blank lines of aFile into lstSplitField, every entry as
        /// long as the widest line, and shows them with one combo box per column.
        /// </summary>
        public void FileToDisplay(string aFile, char aSeparator)
        {
            strFileName = aFile;
            lstSplitField.Clear();
            int lWidth = 0;

            foreach (string lLine in ReadLines(aFile, intMaxLine))
            {
                string[] lFields = lLine.Split(aSeparator);
                for (int j = 0; j < lFields.Length; j++)
                {
                    lFields[j] = lFields[j].Trim();
                }
                lstSplitField.Add(lFields);
                lWidth = Math.Max(lWidth, lFields.Length);
            }

            DgvSplit.Rows.Clear();
            DgvSplit.Columns.Clear();
            PnlCombo.Controls.Clear();
            lstComboBox.Clear();

            for (int j = 0; j < lWidth; j++)
            {
                DgvSplit.Columns.Add("Column" + j, "Column " + (j + 1));
                DgvSplit.Columns[j].Width = intColumnWidth;
                DgvSplit.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;

                ComboBox lCombo = new ComboBox();
                lCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                lCombo.Items.AddRange(new object[] { "", "Name", "Mobile No" });
                // The first column is the Name and the second the Mobile No, as the data format says
                lCombo.SelectedIndex = (j < 2) ? j + 1 : 0;
                lCombo.SetBounds(j * intColumnWidth, 2, intColumnWidth - 4, 24);
                PnlCombo.Controls.Add(lCombo);
                lstComboBox.Add(lCombo);
            }

            for (int i = 0; i < lstSplitField.Count; i++)
            {
                if (lstSplitField[i].Length < lWidth)
                {
                    string[] lPadded = new string[lWidth];
                    for (int j = 0; j < lWidth; j++)
                    {
                        lPadded[j] = (j < lstSplitField[i].Length) ? lstSplitField[i][j] : "";
                    }
                    lstSplitField[i] = lPadded;
                }
                DgvSplit.Rows.Add(lstSplitField[i]);
            }
        }

        private static List<string> ReadLines(string aFile, int aMaxLine)
        {
            List<string> lLines = new List<string>();

            using (StreamReader lReader = new StreamReader(aFile))
            {
                string lLine;
                while (lLines.Count < aMaxLine && (lLine = lReader.ReadLine()) != null)
                {
                    if (lLine.Trim().Length > 0)
                    {
                        lLines.Add(lLine);
                    }
                }
            }

            return lLines;
        }
    }
}
