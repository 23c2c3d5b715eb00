/*
 * Static helpers shared across the forms: a MySQL connection opened once and reused, plus one
 * opened anew per call, form centering, input and MDI-child checks, MD5 password hashing, registry
 * access under HKEY_LOCAL_MACHINE, removal of the window-menu Close entry through user32, and the
 * processor id from wmic. The login fields are static, so every form sees one set of session
 * values.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Base
{
    public class GeneralFunction
    {
        // Loging information
        public static string LoginId = "";
        public static string LoginName = "";
        public static string AccessCode = "";

        private const int MF_BYPOSITION = 0x400;
        private const int MF_REMOVE = 0x1000;

        /// <summary>
        /// Created and opened on the first ConnectDb call and handed out to every later caller;
        /// nothing here closes or reopens it.
        /// </summary>
        private static MySqlConnection SqlConnDb = null;

        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("user32.dll")]
        static extern int GetMenuItemCount(IntPtr hMenu);
        [DllImport("user32.dll")]
        static extern bool DrawMenuBar(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern bool RemoveMenu(IntPtr hMenu, uint uPosition, uint uFlags);

        /// <summary>
        /// Only the first call reads the connection string from settings and opens the connection;
        /// later calls get the same object in whatever state it is in.
        /// </summary>
        public static MySqlConnection ConnectDb()
        {
            if (SqlConnDb == null)
            {
                SqlConnDb = new MySqlConnection();
                SqlConnDb.ConnectionString = Properties.Settings.Default.ServiceDeskConnection;
                SqlConnDb.Open();

                return SqlConnDb;
            }

            return SqlConnDb;
        }

        /// <summary>
        /// Unlike ConnectDb, opens a new connection on every call; the caller owns it and must
        /// close it.
        /// </summary>
        public static MySqlConnection ConnectDbOwn()
        {
            MySqlConnection lSqlConnDbOwn = null;
            
            if (lSqlConnDbOwn == null)
            {
                lSqlConnDbOwn = new MySqlConnection();
                lSqlConnDbOwn.ConnectionString = Properties.Settings.Default.ServiceDeskConnection;
                lSqlConnDbOwn.Open();

                return lSqlConnDbOwn;
            }

            return lSqlConnDbOwn;
        }

        public static void SetCenter(Form frm)
        {
            int FormWidth = frm.Width;
            int FormHeight = frm.Height;
            int ParentHeight = 0;
            int ParentWidth = 0;

            if (frm.MdiParent == null)
            {
                Screen PrimaryScreen = Screen.PrimaryScreen;

                ParentHeight = PrimaryScreen.Bounds.Height;
                ParentWidth = PrimaryScreen.Bounds.Width;
            }
            else
            {
                Rectangle ParentRectangle = frm.MdiParent.ClientRectangle;
                ParentHeight = ParentRectangle.Height;

                ParentWidth = frm.MdiParent.ClientRectangle.Width;
                
                //form is the child
                foreach (Control ctl in frm.MdiParent.Controls)
                {
                    // Every control of the parent whose name is not blank has its height
                    // subtracted, whatever its docking; unnamed ones are ignored.
                    if (ctl.Name.Trim().Length > 0)
                    {
                        ParentHeight -= ctl.Height;
                    }
                }
            }

            // Example: client area 1000 by 800 with one named 25-pixel strip and a 725 by 576
            // form: Left = 275 / 2 = 137, Top = 199 / 2 = 99 after integer division.
            frm.Left = (ParentWidth - FormWidth) / 2;
            frm.Top = (ParentHeight - FormHeight) / 2;
        }

        public static bool CannotEmpty(TextBox aTxtBox, string aName)
        {
            if (aTxtBox.Text.Trim().Length == 0)
            {
                MessageBox.Show(aName + " cannot be empty, please fill it in", aName + " Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                aTxtBox.Focus();
                aTxtBox.SelectAll();
                return false;
            }

            return true;
        }

        public static string EncryptPassword(string aPlainPassword)
        {
            // Produces the 16-byte MD5 digest as 32 uppercase hex characters; the text is encoded
            // with the system default code page, so equal hashes need a matching code page.
            MD5 lMd5Convertor = new MD5CryptoServiceProvider();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = lMd5Convertor.ComputeHash(System.Text.Encoding.Default.GetBytes(aPlainPassword));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("X2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// Returns true when aChild, compared by reference, is not an MDI child of aParent;
        /// otherwise activates it and returns false so the form is shown only once. aChild must be
        /// a Form or the cast throws.
        /// </summary>
        public static bool MdiChildNotCreated(Form aParent, Object aChild)
        {
            int Cntr = 0;
            Form lChild = (Form) aChild;

            for (Cntr = 0; Cntr < aParent.MdiChildren.Length; Cntr++)
            {
                Form lMdi = aParent.MdiChildren[Cntr];
                
                if (lChild == lMdi)
                {
                    break;
                }
            }

            if (Cntr == aParent.MdiChildren.Length)
            {
                return true;
            }
            
            lChild.Activate();

            return false;
        }

        public static void RemoveCloseButton(Form frm)
        {
            IntPtr hMenu = GetSystemMenu(frm.Handle, false);
            if (hMenu != IntPtr.Zero)
            {
                int n = GetMenuItemCount(hMenu);
                if (n > 0)
                {
                    // Removes position n - 1 before n - 2 so the second call still finds the entry
                    // that was just before the last; in the standard window menu those are the
                    // separator and Close.
                    RemoveMenu(hMenu, (uint)(n - 1), MF_BYPOSITION | MF_REMOVE);
                    RemoveMenu(hMenu, (uint)(n - 2), MF_BYPOSITION | MF_REMOVE);
                    DrawMenuBar(frm.Handle);
                }
            }
        }

        /// <summary>
        /// Returns an empty string both when the key does not exist and when the value is missing;
        /// other value kinds are turned into text by Convert.ToString.
        /// </summary>
        public static string RegistryLocalMachineRead(string aKey, string aName)
        {
            using (RegistryKey lKey = Registry.LocalMachine.OpenSubKey(aKey))
            {
                if (lKey == null)
                {
                    return "";
                }

                return Convert.ToString(lKey.GetValue(aName, ""));
            }
        }

        public static void RegistryLocalMachineWrite(string aKey, string aName, string aValue)
        {
            using (RegistryKey lKey = Registry.LocalMachine.CreateSubKey(aKey))
            {
                lKey.SetValue(aName, aValue);
            }
        }

        public static string GetProcessorId()
        {
            // Win32_Processor's ProcessorId, as "wmic cpu get ProcessorId" prints it below its header line.
            System.Diagnostics.ProcessStartInfo lInfo = new System.Diagnostics.ProcessStartInfo("wmic", "cpu get ProcessorId");
            lInfo.UseShellExecute = false;
            lInfo.RedirectStandardOutput = true;
            lInfo.CreateNoWindow = true;

            using (System.Diagnostics.Process lWmic = System.Diagnostics.Process.Start(lInfo))
            {
                // Reading to the end before WaitForExit keeps the child from blocking on a full
                // pipe. Dropping empty entries of the CR/LF split leaves the header at index 0 and
                // the first processor's id at index 1; with no such line the result is empty.
                string[] lLines = lWmic.StandardOutput.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                lWmic.WaitForExit();

                return lLines.Length > 1 ? lLines[1].Trim() : "";
            }
        }
    }
}
