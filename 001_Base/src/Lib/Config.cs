/*
 * Stores per-module keyword/value settings in a MySQL config table and reads them back, setting
 * the table up on first use. A Config instance holds an open connection, an optional logger and a
 * module name, and every insert, update and lookup is scoped to that module. GetConfig is the main
 * entry point: it selects the value, creates the table if the query fails because it doesn't
 * exist, and inserts the supplied default when nothing was found. ConnectDb opens a connection
 * from the application settings that can be passed to the constructors.
 */
using System;
using System.Linq;

using System.Windows.Forms;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace Lib
{
    public class Config
    {
        public MySqlConnection DbConn;
        public Logger Lg;
        /// <summary>
        /// Set once by the constructors and used as the module value in every query.
        /// </summary>
        private string Module;        

        /// <summary>
        /// Without a logger Lg stays null, so CreateConfig skips its log message.
        /// </summary>
        public Config(MySqlConnection aConn, string aModule)
        {
            this.DbConn = aConn;
            this.Module = aModule;
        }

        public Config(MySqlConnection aConn, Logger aLog, string aModule)
        {
            this.DbConn = aConn;
            this.Lg = aLog;
            this.Module = aModule;
        }

        public void CreateConfig()
        {
            string[] sql = new string[1];
            // Module and keyword hold up to 16 characters and value up to 64.
            sql[0] = "CREATE TABLE config (module VARCHAR(16), keyword  VARCHAR(16), value  VARCHAR(64))";
            MySqlCommand aCmd = new MySqlCommand(sql[0], DbConn);
            aCmd.ExecuteNonQuery();
            if (Lg != null)
            {
                Lg.Log(Logger.INFO, "Created table CONFIG");
            }
        }

        public void InsertConfig(string aKeyword, string aDefaultValue)
        {
            string[] sql = new string[1];
            sql[0] = "INSERT INTO config (module, keyword, value) VALUES (@module, @keyword, @value)";
            MySqlCommand aCmd = new MySqlCommand(sql[0], DbConn);
            aCmd.Parameters.AddWithValue("@module", this.Module);
            aCmd.Parameters.AddWithValue("@keyword", aKeyword);
            // Double quotes become spaces and the result is trimmed, so "on" in quotes is stored
            // as on.
            aCmd.Parameters.AddWithValue("@value", aDefaultValue.Replace('"', ' ').Trim());
            aCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Changes only rows that already exist for this module and keyword; nothing is added when
        /// none matches.
        /// </summary>
        public void UpdateConfig(string aKeyword, string aDefaultValue)
        {
            string[] sql = new string[1];
            sql[0] = "UPDATE config " +
                " SET value = @value" +
                " WHERE module = @module" +
                " AND keyword = @keyword";
            MySqlCommand aCmd = new MySqlCommand(sql[0], DbConn);
            aCmd.Parameters.AddWithValue("@value", aDefaultValue.Replace('"', ' ').Trim());
            aCmd.Parameters.AddWithValue("@module", this.Module);
            aCmd.Parameters.AddWithValue("@keyword", aKeyword);
            aCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Doubles backslashes, escapes single quotes with a backslash, turns double quotes into
        /// spaces and trims, so it's becomes it\'s.
        /// </summary>
        public string EscapeString(string aToEscape)
        {
            aToEscape = aToEscape.Replace(@"\", @"\\");
            aToEscape = aToEscape.Replace("'", @"\'");
            aToEscape = aToEscape.Replace('"', ' ');
            aToEscape = aToEscape.Trim();
            return aToEscape;
        }

        public string GetConfig(string aKeyword)
        {
            return this.GetConfig(aKeyword, null);
        }

        /// <summary>
        /// Returns "" when no row matches and no default is given; the one-argument overload passes
        /// null, so nothing is inserted.
        /// </summary>
        public string GetConfig(string aKeyword, string aDefaultValue)
        {
            string Result = "";

            try
            {
                string[] sql = new string[1];
                sql[0] = "SELECT value FROM config WHERE UPPER(module) = @module AND UPPER(keyword) = @keyword";
                MySqlCommand aCmd = new MySqlCommand(sql[0], DbConn);
                aCmd.Parameters.AddWithValue("@module", Module);
                aCmd.Parameters.AddWithValue("@keyword", aKeyword);
                MySqlDataReader rdr = aCmd.ExecuteReader();

                try
                {
                    // If several rows match, the value of the last row read is returned.
                    while (rdr.Read())
                    {
                        Result = (string)rdr[0];
                    }

                }

                finally
                {
                    // Closing in finally frees the connection for the next command even if reading
                    // throws, since MySQL allows one open reader per connection.
                    rdr.Close();
                }
            }
            catch (Exception e)
            {
                // A missing table is detected from the message text; after creating it Result
                // stays "", so the default branch below inserts the first row.
                if (e.Message.Contains("doesn't exist"))
                {
                    this.CreateConfig();
                }
                else
                {                    
                    throw e;
                }
            }

            if (aDefaultValue != null)
            {
                // An empty stored value counts as missing here too, so the default is inserted and
                // returned.
                if (Result.Equals(""))
                {
                    this.InsertConfig(aKeyword, aDefaultValue);
                    // Returns the default as passed in, not the quote-stripped, trimmed form that
                    // InsertConfig stored.
                    Result = aDefaultValue;
                }
            }
            
            return Result;
        }
        /// <summary>
        /// Returns an open connection, or null after showing the MySQL error in a message box, so
        /// callers must check for null.
        /// </summary>
        public static MySqlConnection ConnectDb()
        {
            try
            {
                MySqlConnection aConn = new MySqlConnection();

                aConn.ConnectionString = Base.Properties.Settings.Default.ServiceDeskConnection;
                aConn.Open();
                return aConn;
            }
            catch (MySqlException sqlErr)
            {
                MessageBox.Show(sqlErr.Message, "SQL Connection error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

           return null;
        }
    }
}
