/*
 * Tests LoaderSSV against a live MySQL database. It loads semicolon-separated files into svc_call
 * using the Call field layout, and copies grouped customer keys into a customer table. The
 * constructor deletes the rows whose keys start with T from both tables, so each test starts
 * without leftovers and leaves other data alone. Each test uses its own connection, which Dispose
 * closes. Rows renders query results as pipe-joined strings, with dates written as yyyy-MM-dd
 * HH:mm.
 */
using System;
using System.Collections.Generic;
using Base;
using Lib;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    public class LoaderTests : IDisposable
    {
        /// <summary>
        /// Each entry gives a column name, a SQL type and, for DATETIME, a MySQL date format that
        /// matches text such as "2026-11-01 10:00". The files' header spells Last Modified with a
        /// space, and the tests expect it to fill Last_Modified.
        /// </summary>
        static readonly LoaderSSV.FieldDesc[] Call = {
            new LoaderSSV.FieldDesc("RefNo", "VARCHAR", ""),
            new LoaderSSV.FieldDesc("Customer", "VARCHAR", ""),
            new LoaderSSV.FieldDesc("Last_Modified", "DATETIME", "%Y-%m-%d %H:%i"),
            new LoaderSSV.FieldDesc("Status", "VARCHAR", ""),
            new LoaderSSV.FieldDesc("Summary", "VARCHAR", "") };

        readonly MySqlConnection Conn = GeneralFunction.ConnectDbOwn();

        public LoaderTests()
        {
            new MySqlCommand("DELETE FROM svc_call WHERE RefNo LIKE 'T%'", Conn).ExecuteNonQuery();
            new MySqlCommand("DELETE FROM svc_customer WHERE Customer LIKE 'T%'", Conn).ExecuteNonQuery();
        }

        public void Dispose()
        {
            Conn.Close();
        }

        void Load(string aName, string aText)
        {
            // Each load reads a fresh temp file with ';' as the separator.
            new LoaderSSV(Conn, new Logger(Logger.NONE), Ui.TempFile(aName, aText)).Load(Call, ';', 1, true);
        }

        List<string> Rows(string aSql)
        {
            List<string> lRows = new List<string>();
            using (MySqlDataReader lRdr = new MySqlCommand(aSql, Conn).ExecuteReader())
                while (lRdr.Read())
                {
                    string[] lValues = new string[lRdr.FieldCount];
                    for (int i = 0; i < lRdr.FieldCount; i++)
                        lValues[i] = lRdr[i] is DateTime ? ((DateTime)lRdr[i]).ToString("yyyy-MM-dd HH:mm") : Convert.ToString(lRdr[i]);
                    lRows.Add(string.Join("|", lValues));
                }
            return lRows;
        }

        [Fact]
        public void Load_InsertsNewRefNos_UpdatesOnlyFromANewerRecord()
        {
            Load("calls1.ssv", "RefNo;Customer;Last Modified;Status;Summary\n" +
                "T1;Tan;2026-11-01 10:00;Open;Printer\n\n" +
                "T2;Tee;2026-11-02 10:00;Open;Mail\n");
            // The second file begins with a blank line before its header. T1 carries a newer Last
            // Modified and replaces the stored row, T2's older copy is ignored, and T3 is
            // inserted.
            Load("calls2.ssv", "\nRefNo;Customer;Last Modified;Status;Summary\n" +
                "T1;Tan;2026-11-03 09:00;Closed;Printer fixed\n" +
                "T2;Tee;2026-10-30 08:00;New;Mail (older copy)\n" +
                "T3;Toh;2026-11-04 12:00;Open;VPN\n");

            Assert.Equal(new[] {
                "T1|Tan|2026-11-03 09:00|Closed|Printer fixed",
                "T2|Tee|2026-11-02 10:00|Open|Mail",
                "T3|Toh|2026-11-04 12:00|Open|VPN" },
                Rows("SELECT * FROM svc_call WHERE RefNo LIKE 'T%' ORDER BY RefNo"));
        }

        [Fact]
        public void Load_HeaderLackingAColumn_LoadsTheOthers()
        {
            Load("calls3.ssv", "RefNo;Customer;Last Modified;Summary\nT4;Tan;2026-11-05 10:00;Toner\n");

            // The header has no Status column, so the other columns are matched by name and Status
            // is stored empty.
            Assert.Equal(new[] { "T4|Tan|2026-11-05 10:00||Toner" }, Rows("SELECT * FROM svc_call WHERE RefNo = 'T4'"));
        }

        [Fact]
        public void Load_FailingLine_RollsBackTheWholeFile()
        {
            // The line for T6 has only two fields, so reading its third field throws. The
            // exception reaches the caller, and the assert below shows that T5, loaded before it,
            // is not kept either.
            Assert.Throws<IndexOutOfRangeException>(() => Load("calls4.ssv", "RefNo;Customer;Last Modified;Status;Summary\n" +
                "T5;Tan;2026-11-05 10:00;Open;Fine\n" +
                "T6;Tee\n"));

            Assert.Empty(Rows("SELECT * FROM svc_call WHERE RefNo IN ('T5', 'T6')"));
        }

        [Fact]
        public void ImportFromDb_CopiesTheGroupedKeysWithLastUpdated()
        {
            Load("calls5.ssv", "RefNo;Customer;Last Modified;Status;Summary\n" +
                "T7;Tx;2026-11-01 10:00;Open;A\nT8;Tx;2026-11-01 11:00;Open;B\nT9;Ty;2026-11-01 12:00;Open;C\n");
            LoaderSSV.FieldDesc[] lCustomer = {
                new LoaderSSV.FieldDesc("Customer", "VARCHAR", ""),
                new LoaderSSV.FieldDesc("Remark", "VARCHAR", "") };
            LoaderSSV lLoader = new LoaderSSV(Conn, new Logger(Logger.NONE), "svc_call");

            // Running the import twice must not duplicate keys. Tx's two calls collapse into one
            // row, Remark has no source column and stays empty, and last_updated is set to the
            // current time.
            lLoader.ImportFromDb(lCustomer, "svc_call", "svc_customer", 0);
            lLoader.ImportFromDb(lCustomer, "svc_call", "svc_customer", 0);

            Assert.Equal(new[] { "Tx||1", "Ty||1" },
                Rows("SELECT Customer, Remark, last_updated > NOW() - INTERVAL 1 MINUTE FROM svc_customer WHERE Customer LIKE 'T%' ORDER BY Customer"));

            // A target where Remark is unique too: a new customer is then a duplicate, and the rows after it still go in
            new MySqlCommand("DROP TABLE IF EXISTS test_customer; CREATE TABLE test_customer (Customer VARCHAR(64) NOT NULL UNIQUE, Remark VARCHAR(64) UNIQUE, last_updated DATETIME); " +
                "INSERT INTO test_customer VALUES ('Old', '', NULL), ('Ty', 'old', NULL)", Conn).ExecuteNonQuery();
            // Tx would add a second empty Remark next to Old's, so it is rejected, while Ty after
            // it still has last_updated set and keeps its Remark.
            lLoader.ImportFromDb(lCustomer, "svc_call", "test_customer", 0);
            // Reading through a second connection means the expected rows must already be
            // committed, not just visible inside the loader's connection.
            using (MySqlConnection lOther = GeneralFunction.ConnectDbOwn())
                Assert.Equal("Old||0 Ty|old|1", new MySqlCommand("SELECT GROUP_CONCAT(Customer, '|', Remark, '|', last_updated IS NOT NULL ORDER BY Customer SEPARATOR ' ') FROM test_customer", lOther).ExecuteScalar());
        }
    }
}
