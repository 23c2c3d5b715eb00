/*
 * Runs a console demo over one MySQL connection and one logger, which the config store and both
 * loaders share. It bumps a stored run counter, loads calls.ssv, builds svc_customer from
 * svc_call, prints both tables and closes the log.
 */
using System;
using System.IO;
using Base;
using Lib;
using MySql.Data.MySqlClient;

namespace LibExample
{
    // Loads calls.ssv into svc_call, groups its customers into svc_customer and prints both.
    static class Program
    {
        static void Main()
        {
            string lDir = AppDomain.CurrentDomain.BaseDirectory;
            MySqlConnection lConn = GeneralFunction.ConnectDb();
            Logger lLog = new Logger(Path.Combine(lDir, "example.log"), Logger.INFO, true);

            Config lConfig = new Config(lConn, lLog, "EXAMPLE");
            // int.Parse throws FormatException if the stored RUNS value is not an integer; for
            // example, a stored "4" is written back as "5".
            string lRuns = lConfig.GetConfig("RUNS", "0");
            lConfig.UpdateConfig("RUNS", (int.Parse(lRuns) + 1).ToString());
            // RUNS is read again here, so the number printed is what the config store now returns.
            Console.WriteLine("Runs before this one: " + lRuns + ", now: " + lConfig.GetConfig("RUNS"));

            LoaderSSV.FieldDesc[] lCall = {
                new LoaderSSV.FieldDesc("RefNo", "VARCHAR", ""),
                new LoaderSSV.FieldDesc("Customer", "VARCHAR", ""),
                new LoaderSSV.FieldDesc("Last_Modified", "DATETIME", "%Y-%m-%d %H:%i"),
                new LoaderSSV.FieldDesc("Status", "VARCHAR", ""),
                new LoaderSSV.FieldDesc("Summary", "VARCHAR", "") };
            LoaderSSV lLoader = new LoaderSSV(lConn, lLog, Path.Combine(lDir, "calls.ssv"));
            lLoader.PrintLogHeader();
            lLoader.Load(lCall, ';', 1, true);

            LoaderSSV.FieldDesc[] lCustomer = {
                new LoaderSSV.FieldDesc("Customer", "VARCHAR", ""),
                new LoaderSSV.FieldDesc("Remark", "VARCHAR", "") };
            new LoaderSSV(lConn, lLog, "svc_call").ImportFromDb(lCustomer, "svc_call", "svc_customer", 0);

            Print(lConn, "SELECT RefNo, Customer, Last_Modified, Status, Summary FROM svc_call ORDER BY RefNo");
            Print(lConn, "SELECT Customer, last_updated FROM svc_customer ORDER BY Customer");
            lLog.Close();
        }

        static void Print(MySqlConnection aConn, string aSql)
        {
            // The using block disposes the reader before the next Print call, because one
            // connection carries only one open reader at a time.
            using (MySqlDataReader lRdr = new MySqlCommand(aSql, aConn).ExecuteReader())
            {
                while (lRdr.Read())
                {
                    string[] lValues = new string[lRdr.FieldCount];
                    // Convert.ToString turns a DBNull column into an empty string, so a NULL shows
                    // as nothing between the separators.
                    for (int i = 0; i < lRdr.FieldCount; i++)
                        lValues[i] = Convert.ToString(lRdr[i]);
                    Console.WriteLine(string.Join(" | ", lValues));
                }
            }
        }
    }
}
