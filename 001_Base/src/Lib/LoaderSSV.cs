/*
 * Loads a delimited text file into the MySQL table svc_call, or copies grouped rows from one table
 * into another, each run inside one transaction. A FieldDesc array drives both: its order matches
 * the values, its names are the target columns, and a DATETIME type wraps the value in STR_TO_DATE
 * with that field's format. The outer Load reads lines, lets CheckHeader fit the descriptors to
 * the file's header, builds the column list once and passes each data line to the per-line Load,
 * which updates or inserts. CntrLine, CntrRec and CancelLoad are public so a caller can watch or
 * stop a run.
 */
using System;
using System.IO;
using System.Data;

using MySql.Data.MySqlClient;

namespace Lib
{
    public class LoaderSSV
    {
        // ---
        public Logger Lg;
        public MySqlConnection DbConn;
        public string FileToLoad;
        public string FileName;
        /// <summary>
        /// Load and ImportFromDb both add to this count of non-blank lines or rows without
        /// resetting it, so a fresh instance starts it at zero.
        /// </summary>
        public int CntrLine;
        public int CntrRec;
        /// <summary>
        /// Load resets it to false at its start and checks it before each line; setting it to true
        /// during a run throws at the next line and rolls back the whole file.
        /// </summary>
        public bool CancelLoad;
        // ---

        public struct FieldDesc
        {
            public string Name;
            public string Type;
            public string Format;

            public FieldDesc(string aName, string aType, string aFormat)
            {
                this.Name = aName;
                this.Type = aType;
                this.Format = aFormat;
            }
        }

        public LoaderSSV(MySqlConnection aConn, Logger aLog, string aFileToLoad)
        {
            DbConn = aConn;
            Lg = aLog;
            FileToLoad = aFileToLoad;
            FileName = System.IO.Path.GetFileName(FileToLoad);
        }
        /// <summary>
        /// Builds 'name = value' for one field, ending in ', ' unless Cntr is the last index, so
        /// pieces for every index concatenate into a SET list; the value is escaped and quoted
        /// inline.
        /// </summary>
        public string AssembleUpdate(int Cntr, FieldDesc[] aFieldDesc, string aFieldValue)
        {
            string lUpdate = "";

            aFieldValue = EscapeString(aFieldValue);
            
            if (Cntr == aFieldDesc.Length - 1)
            {
                if (aFieldDesc[Cntr].Type.Equals("DATETIME"))
                {
                    lUpdate += aFieldDesc[Cntr].Name + " = STR_TO_DATE('" + aFieldValue + "', '" + aFieldDesc[Cntr].Format + "') ";
                }
                else
                {
                    lUpdate += aFieldDesc[Cntr].Name + " = '" + aFieldValue + "'";
                }
            }
            else
            {
                if (aFieldDesc[Cntr].Type.Equals("DATETIME"))
                {
                    lUpdate += aFieldDesc[Cntr].Name + " = STR_TO_DATE('" + aFieldValue + "', '" + aFieldDesc[Cntr].Format + "'), ";
                }
                else
                {
                    lUpdate += aFieldDesc[Cntr].Name + " = '" + aFieldValue + "', ";
                }
            }

            return lUpdate;
        }

        /// <summary>
        /// Value-only form of AssembleUpdate: a middle text field holding it's yields 'it\'s' plus
        /// ', ', and the last field no comma.
        /// </summary>
        public string AssembleInsert(int Cntr, FieldDesc[] aFieldDesc, string aFieldValue)
        {
            string lInsert = "";

            aFieldValue = EscapeString(aFieldValue);
            
            if (Cntr == aFieldDesc.Length - 1)
            {
                if (aFieldDesc[Cntr].Type.Equals("DATETIME"))
                {
                    lInsert += "STR_TO_DATE('" + aFieldValue + "', '" + aFieldDesc[Cntr].Format + "') ";
                }
                else
                {
                    lInsert += "'" + aFieldValue + "'";
                }
            }
            else
            {
                if (aFieldDesc[Cntr].Type.Equals("DATETIME"))
                {
                    lInsert += "STR_TO_DATE('" + aFieldValue + "', '" + aFieldDesc[Cntr].Format + "'), ";
                }
                else
                {
                    lInsert += "'" + aFieldValue + "', ";
                }
            }

            return lInsert;
        }

        public string AssembleSelect(int Cntr, FieldDesc[] aFieldDesc)
        {
            string lSelect = "";

            if (Cntr == aFieldDesc.Length - 1)
            {
                lSelect += aFieldDesc[Cntr].Name;
            }
            else
            {
                lSelect += aFieldDesc[Cntr].Name + ", ";
            }

            return lSelect;
        }

        public void PrintLogHeader()
        {
            Lg.Log(Logger.INFO, FileName, "----------------------------------------------------------------");
            Lg.Log(Logger.INFO, FileName, "Loader starting at:  " + DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt"));
            Lg.Log(Logger.INFO, FileName, "----------------------------------------------------------------");
        }

        /// <summary>
        /// DbConn must be open, as the transaction starts on it at once. A cancel or any error
        /// other than a duplicate key rolls back the whole file; a duplicate skips only its own
        /// line.
        /// </summary>
        public void Load(FieldDesc[] aFieldDesc,
                            char aSymbolSeparator,
                            int aSkipTopLine,
                            bool aHeaderCheck)
        {
            StreamReader lReader = new StreamReader(FileToLoad);
            MySqlTransaction lSqlTranSvcCall = DbConn.BeginTransaction();

            try
            {
                string lStrTextLine;
                string lInsertFieldName = "";

                CancelLoad = false;
                CntrRec = 0;

                DateTime StartDate = DateTime.Now;

                while ((lStrTextLine = lReader.ReadLine()) != null)
                {
                    if (CancelLoad)
                    {
                        throw new Exception("Loading operation had been cancel by user");
                    }

                    // Omit blank line; only the others are counted, so the first of them is the header
                    if (lStrTextLine.Trim().Length > 0)
                    {
                        CntrLine++;

                        if (CntrLine == 1)
                        {
                            // The header is checked when it will be skipped or when asked;
                            // CheckHeader may return a shorter descriptor array, and that array
                            // then serves every following line.
                            if (aSkipTopLine > 0 || aHeaderCheck)
                            {
                                aFieldDesc = CheckHeader(aFieldDesc, aSymbolSeparator, lStrTextLine);
                            }

                            // The column list is built once, from the first non-blank line, so it
                            // matches the descriptors the data lines will use.
                            for (int Cntr = 0; Cntr < aFieldDesc.Length; Cntr++)
                            {
                                if (Cntr == aFieldDesc.Length - 1)
                                {
                                    lInsertFieldName += aFieldDesc[Cntr].Name;
                                }
                                else
                                {
                                    lInsertFieldName += aFieldDesc[Cntr].Name + ", ";
                                }
                            }
                        }

                        // With aSkipTopLine 1 only the header is skipped; with 0 the first line is
                        // loaded as data too, even when it was also header-checked.
                        if (CntrLine > aSkipTopLine)
                        {
                            CntrRec++;
                            Load(aFieldDesc, aSymbolSeparator, lSqlTranSvcCall, lStrTextLine, lInsertFieldName);
                        }
                    }
                }

                lSqlTranSvcCall.Commit();

                DateTime EndDate = DateTime.Now;

                TimeSpan Duration = EndDate - StartDate;

                Lg.Log(Logger.INFO, FileName, "Total line processed: " + CntrLine);
                Lg.Log(Logger.INFO, FileName, "Total record updated/inserted: " + CntrRec);
                Lg.Log(Logger.INFO, FileName, "Loaded successfully, ended at: " +
                            EndDate.ToString("dd-MMM-yyyy hh:mm:ss tt") +
                            ", lapsed: " + (int)Duration.TotalSeconds + " sec");
            }
            catch (Exception Ex)
            {
                lSqlTranSvcCall.Rollback();
                Lg.Log(FileName, Ex);

                throw Ex;
            }
            finally
            {
                lReader.Close();
            }
        }

        /// <summary>
        /// Turns a header cell into a column-style name. Example: Call-# becomes callno; a cell
        /// wrapped in double quotes loses them, since they turn into spaces after the underscore
        /// step and are trimmed.
        /// </summary>
        public string NormColName(string aFieldText)
        {
            aFieldText = aFieldText.ToLower();
            aFieldText = aFieldText.Trim();
            aFieldText = aFieldText.Replace("  ", " ");
            aFieldText = aFieldText.Replace('.', ' ');
            aFieldText = aFieldText.Trim();
            aFieldText = aFieldText.Replace(' ', '_');
            aFieldText = aFieldText.Replace("-#", "no");
            aFieldText = aFieldText.Replace('"', ' ');
            aFieldText = aFieldText.Trim();

            return aFieldText;
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped, else the backslash added for each
        /// quote would be doubled too; it's becomes it\'s, and double quotes become spaces.
        /// </summary>
        public static string EscapeString(string aToEscape)
        {
            aToEscape = aToEscape.Replace("\\", "\\\\");
            aToEscape = aToEscape.Replace("'", "\\'");
            aToEscape = aToEscape.Replace('"', ' ');
            aToEscape = aToEscape.Trim();

            return aToEscape;
        }

        /// <summary>
        /// Drops surrounding double quotes by turning every double quote into a space and trimming,
        /// so a quote inside the value becomes a space.
        /// </summary>
        private static string TrimValue(string aValue)
        {
            return aValue.Replace('"', ' ').Trim();
        }

        /// <summary>
        /// A DATETIME field passes the bound text to STR_TO_DATE with the field's Format so MySQL
        /// parses it; other fields use the parameter bare.
        /// </summary>
        private static string ValueExpr(FieldDesc aField, string aParamName)
        {
            if (aField.Type.Equals("DATETIME"))
            {
                return "STR_TO_DATE(" + aParamName + ", '" + aField.Format + "')";
            }

            return aParamName;
        }

        /// <summary>
        /// Each distinct key of aTableGroupFrom either refreshes last_updated on its aTableTarget
        /// row or is inserted. Needs two or more descriptors, all named as columns of the query
        /// result, which holds only the key and field 1, with text values because of the string
        /// cast.
        /// </summary>
        public void ImportFromDb(FieldDesc[] aFieldDesc,
                                    string aTableGroupFrom,
                                    string aTableTarget,
                                    int aPrimaryKeyPosition)
        {
            string lSql = "";
            string lInsertFieldName = "";
            string[] lInsert = new string[1];
            string[] lUpdate = new string[1];

            DateTime StartDate = DateTime.Now;
                
            for (int Cntr = 0; Cntr < aFieldDesc.Length; Cntr++)
            {
                lInsertFieldName += AssembleSelect(Cntr, aFieldDesc);
            }

            string lNullValuePlaceHolder = "";
            // Field 1 gets a constant in place of real data: '0' for an INT column, otherwise an
            // empty string.
            if (aFieldDesc[1].Type.Equals("INT"))
            {
                lNullValuePlaceHolder = "0";
            }
            else
            {
                lNullValuePlaceHolder = "";
            }

            // Example: key code at position 0, field 1 qty of type INT and source t_src give
            // SELECT code, '0' as qty FROM t_src GROUP BY code, one row per distinct code.
            lSql = "SELECT " + aFieldDesc[aPrimaryKeyPosition].Name +
                            ", '" + lNullValuePlaceHolder + "' as " + aFieldDesc[1].Name +
                            " FROM " + aTableGroupFrom +
                            " GROUP BY " + aFieldDesc[aPrimaryKeyPosition].Name;

            MySqlDataAdapter DaCust = new MySqlDataAdapter(lSql, DbConn);
            DaCust.SelectCommand = new MySqlCommand(lSql, DbConn);
            DataTable TbSuppList = new DataTable();
            // The result is read fully into memory before the transaction starts, so the reader is
            // closed before the write commands run on the same connection.
            DaCust.Fill(TbSuppList);

            MySqlTransaction lSqlTranSvcCall = DbConn.BeginTransaction();

            foreach (DataRow RowSupp in TbSuppList.Rows)
            {
                CntrLine++;

                // A duplicate skips only its own row, as a line does in Load
                try
                {
                    string lInsertValue = "";
                    MySqlCommand lSqlInsert = new MySqlCommand("", DbConn);

                    for (int Cntr = 0; Cntr < aFieldDesc.Length; Cntr++)
                    {
                        string lParamName = "@p" + Cntr;
                        lInsertValue += ValueExpr(aFieldDesc[Cntr], lParamName) + (Cntr == aFieldDesc.Length - 1 ? "" : ", ");
                        lSqlInsert.Parameters.AddWithValue(lParamName, TrimValue((string) RowSupp[aFieldDesc[Cntr].Name]));
                    }

                    lUpdate[0] = "UPDATE " + aTableTarget + " SET " + aFieldDesc[aPrimaryKeyPosition].Name + 
                        " = @pk, last_updated = NOW() WHERE " + aFieldDesc[aPrimaryKeyPosition].Name +
                        " = @pk";

                    MySqlCommand lSqlUpdate = new MySqlCommand(lUpdate[0], DbConn);
                    lSqlUpdate.Parameters.AddWithValue("@pk", TrimValue((string) RowSupp[aFieldDesc[aPrimaryKeyPosition].Name]));

                    lSqlUpdate.Transaction = lSqlTranSvcCall;
                    // Zero affected rows is taken as the key being absent, so the row is inserted
                    // with all descriptor fields and last_updated = NOW().
                    if (lSqlUpdate.ExecuteNonQuery() <= 0)
                    {
                        lInsert[0] = "INSERT INTO " + aTableTarget + " (" + lInsertFieldName + ", last_updated) VALUES (" + lInsertValue + ", NOW())";

                        lSqlInsert.CommandText = lInsert[0];
                        lSqlInsert.Transaction = lSqlTranSvcCall;
                        lSqlInsert.ExecuteNonQuery();
                    }
                }
                catch (Exception Ex)
                {
                    // A duplicate key is logged and the loop moves to the next row; any other
                    // error rolls back every row written so far and is rethrown.
                    if (Ex.Message.ToLower().Contains("duplicate entry"))
                    {
                        Lg.Log(Logger.EROR, FileName, "Trying to load/update using an earlier record of "+ aFieldDesc[aPrimaryKeyPosition].Name + TbSuppList.Columns[aPrimaryKeyPosition].ToString());
                    }
                    else
                    {
                        lSqlTranSvcCall.Rollback();
                        throw Ex;
                    }
                }
            }

            lSqlTranSvcCall.Commit();

            DateTime EndDate = DateTime.Now;

            TimeSpan Duration = EndDate - StartDate;

            Lg.Log(Logger.INFO, FileName, "Total record processed: " + CntrLine);
            Lg.Log(Logger.INFO, FileName, "Loaded successfully, ended at: " +
                        EndDate.ToString("dd-MMM-yyyy hh:mm:ss tt") +
                        ", lapsed: " + (int)Duration.TotalSeconds + " sec");

        }

        /// <summary>
        /// With as many header cells as descriptors the array returns unchanged, names unchecked.
        /// Otherwise cells are compared by position, and the first that misses its descriptor but
        /// contains the next one's normalised name drops that descriptor; the check then repeats on
        /// the shorter array until counts agree or nothing drops.
        /// </summary>
        public virtual FieldDesc[] CheckHeader(FieldDesc[] aFieldDesc,
                                            char aSymbolSeparator,
                                            String aStrTextLine)
        {
            FieldDesc[] lNewFieldDesc = aFieldDesc;

            string[] lTkn = aStrTextLine.Split(aSymbolSeparator);

            if (lTkn.Length != aFieldDesc.Length)
            {
                Lg.Log(Logger.EROR, FileName, "Total field in text file is different from expected, total field from text file: " + lTkn.Length + ", expected: " + aFieldDesc.Length);
                Lg.Log(Logger.INFO, FileName, "Attempting to perform field mismatch correction....");

                for (int Cntr = 0; Cntr < aFieldDesc.Length; Cntr++)
                {
                    string lFieldName = aFieldDesc[Cntr].Name.ToLower();

                    if (Cntr >= lTkn.Length)
                    {
                        break;
                    }

                    string lTextName = NormColName(lTkn[Cntr]);

                    // A match means the lowercased descriptor name contains the normalised cell.
                    // Example: descriptors refno, status, last_modified against header RefNo;Last
                    // Modified: position 1 holds last_modified, not status, but contains the next
                    // name, so status is dropped and the two-field retry matches in count.
                    if (!lFieldName.Contains(lTextName))
                    {
                        if (Cntr < aFieldDesc.Length - 1)
                        {
                            Lg.Log(Logger.EROR, FileName, "Text field: '" + lTextName + "', expected field: '" + lFieldName + "'");

                            if (lTextName.Contains(NormColName(aFieldDesc[Cntr + 1].Name)))
                            {
                                Lg.Log(Logger.EROR, FileName, "Text field is missing field: '" + aFieldDesc[Cntr].Name + "', removing this field from meta description as temporary correction");
                                lNewFieldDesc = new FieldDesc[aFieldDesc.Length - 1];
                                int NewLength = 0;
                                for (int lIdx = 0; lIdx < aFieldDesc.Length; lIdx++)
                                {
                                    if (lIdx != Cntr)
                                    {
                                        lNewFieldDesc[NewLength++] = aFieldDesc[lIdx];
                                    }
                                }
                                lNewFieldDesc = CheckHeader(lNewFieldDesc, aSymbolSeparator, aStrTextLine);
                                break;
                            }
                        }
                    }
                    else
                    {
                        Lg.Log(Logger.INFO, FileName, "Text field: '" + lTextName + "', expected field: '" + lFieldName + "'");
                    }
                }
            }

            return lNewFieldDesc;
        }

        public virtual void Load(FieldDesc[] aFieldDesc,
                               char aSymbolSeparator,
                               MySqlTransaction aSqlTranSvcCall,
                               string aStrTextLine,
                               string aStrFieldName)
        {
            string lInsertFieldValue = "";
            string lUpdateValue = "";
            string[] lTkn = aStrTextLine.Split(aSymbolSeparator);
            string[] lInsert = new string[1];
            string[] lUpdate = new string[1];
            MySqlCommand lSqlUpdate = new MySqlCommand("", DbConn);
            MySqlCommand lSqlInsert = new MySqlCommand("", DbConn);

            lInsertFieldValue = "";

            try
            {
                for (int i = 0; i < aFieldDesc.Length; i++)
                {
                    lTkn[i] = TrimValue(lTkn[i]);

                    string lParamName = "@p" + i;
                    string lValueExpr = ValueExpr(aFieldDesc[i], lParamName);
                    string lSep = (i == aFieldDesc.Length - 1) ? "" : ", ";

                    lInsertFieldValue += lValueExpr + lSep;
                    lUpdateValue += aFieldDesc[i].Name + " = " + lValueExpr + lSep;
                    lSqlUpdate.Parameters.AddWithValue(lParamName, lTkn[i]);
                    lSqlInsert.Parameters.AddWithValue(lParamName, lTkn[i]);
                }

                // Field 0 must be RefNo and field 2 the last-modified time: the row is updated
                // only when the stored Last_Modified is older than the line's.
                lUpdate[0] = "UPDATE svc_call SET " + lUpdateValue +
                " WHERE RefNo = @p0 AND Last_Modified < STR_TO_DATE(@p2, '" + aFieldDesc[2].Format + "')";

                lSqlUpdate.CommandText = lUpdate[0];

                lSqlUpdate.Transaction = aSqlTranSvcCall;
                // No row updated means no such RefNo or a stored row at least as new; the insert
                // then adds the row or fails with a duplicate entry if svc_call already holds that
                // key.
                if (lSqlUpdate.ExecuteNonQuery() <= 0)
                {
                    lInsert[0] = "INSERT INTO svc_call (" + aStrFieldName + ") VALUES (" + lInsertFieldValue + ")";

                    lSqlInsert.CommandText = lInsert[0];
                    lSqlInsert.Transaction = aSqlTranSvcCall;
                    lSqlInsert.ExecuteNonQuery();
                }
            }
            catch (Exception Ex)
            {
                // That duplicate is how an older or equal line is skipped: it is logged with its
                // RefNo and modified time and the transaction goes on; other errors reach the
                // outer Load, which rolls back.
                if (Ex.Message.ToLower().Contains("duplicate entry"))
                {
                    Lg.Log(Logger.EROR, FileName, "Trying to load/update using an earlier record, REFNO: " + lTkn[0] + ", LAST_MODIFIED: " + lTkn[2]);
                }
                else
                {
                    throw Ex;
                }
            }
        }
    }
}
