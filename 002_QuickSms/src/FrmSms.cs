/*
 * Keeps a list of contacts (name and mobile number) and a log of sent SMS in in-memory DataTables
 * bound to the grids and text boxes, and sends texts through a phone modem. Form load builds
 * TbMobile, TbSmsSend and TbSmsSubset, binds them to the controls, and reads registry values to
 * set Registered. USB arrival and removal events only arm TmrDetectUsb; its tick looks for the
 * phone again. Every contact gets an integer Object Id from NextMobileId, and history rows point
 * back to it through Mobile Oid. TbSmsSubset is refilled with the current contact's history on
 * each selection change, files are tab-separated lines written by SaveData and read by
 * MnuFileOpen_Click, and PromptForSave tracks unsaved changes for Close and exit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Data.SqlClient;
using Base;

using System.IO;
using System.IO.Ports;
using TextSplitter;

namespace QuickSms
{
	public partial class FrmSms : FrmBase
	{
		/// <summary>
		/// Only the constructor reads this: when false, a splash screen is shown before the form is
		/// built.
		/// </summary>
		public static bool 						MdiChild = false;
		/// <summary>
		/// Gets every window message through WndProc; its DeviceArrived and DeviceRemoved events
		/// are hooked up in the Load handler.
		/// </summary>
		private USBManager							UsbDetector;

		/// <summary>
		/// Path of the current file. Empty means File &gt; Save falls through to Save As. SaveData
		/// and Open set it, and Close clears it.
		/// </summary>
		private string 							FileName = "";
		/// <summary>
		/// TbMobile has Object Id, Name, Mobile No and Last SMS Date. TbSmsSend holds the whole
		/// send log, with each row tied to a contact by Mobile Oid.
		/// </summary>
		private DataTable 						TbMobile, TbSmsSend;
		private BindingSource					BsMobile, BsSmsSend;
		/// <summary>
		/// Set in Load. The stamps are stored as strings, so sorting the Last SMS Date column
		/// orders them as text: "01-Feb-…" comes before "02-Jan-…".
		/// </summary>
		private string 							DateFormatStd;
		/// <summary>
		/// Null means no phone was detected; Send and ad-hoc SMS check for that first.
		/// </summary>
		private Modem								MobilePhone;
		/// <summary>
		/// Compared with the registry "Register" value at load and with the hashed registration
		/// code in MnuHelpRegister_Click. Its first 20 characters, lower-cased, also start the
		/// Product ID.
		/// </summary>
		private static string 					RegisterEncypt = "8E2E9EB577F3ED01B89801FB8E95D949";
		/// <summary>
		/// Cleared at the start of each bulk send and passed by ref to every SendSms call in that
		/// run.
		/// </summary>
		private string							SmsSendLog = "";
		/// <summary>
		/// Registry key that holds the "Register" value.
		/// </summary>
		private string							KeyQuickSms = @"Software\QuickSms";
		/// <summary>
		/// Registry key that holds the "Key" value, which the load check looks for inside the
		/// processor id.
		/// </summary>
		private string							KeyQuickSmsProcessorId = @"Software\QuickSmsKey";
		/// <summary>
		/// Refilled by DgvMobile_SelectionChanged and shown in DgvSmsHistory through BsSmsSubset.
		/// </summary>
		private DataTable 						TbSmsSubset; 		// subset of TbSmSSend
		private BindingSource					BsSmsSubset;
		/// <summary>
		/// The next contact id to give out. Add, text import and Open advance it, and Close sets it
		/// back to 0.
		/// </summary>
		public int									NextMobileId = 0;
		/// <summary>
		/// Set by every edit, import, delete or send. SaveData clears it, and so does Close. When
		/// true, closing the form asks for confirmation.
		/// </summary>
		private bool								PromptForSave = false;
		/// <summary>
		/// While false, one bulk send stops after three attempts.
		/// </summary>
		private bool								Registered = false;

		/// <summary>
		/// Unless MdiChild is set, shows the splash screen on a separate thread. The thread is
		/// aborted after 900 ms, followed by another 600 ms wait, so construction takes about 1.5
		/// s.
		/// </summary>
		public FrmSms()
		{
			InitializeComponent();
			UsbDetector = new USBManager();
			
            if (!MdiChild)
            {
                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(DoSplash));
                t.Start();
                System.Threading.Thread.Sleep(900);
                // The abort ends the splash thread while it is inside ShowDialog, within
                // DoSplash's try/catch.
                t.Abort();
                System.Threading.Thread.Sleep(600);
            }
		}

        /// <summary>
        /// Shows FrmAbout modally, with no title, close button or OK button. The dialog has no way
        /// to end by itself; it ends only when the constructor aborts its thread.
        /// </summary>
        public void DoSplash()
        {
            try
            {
                FrmAbout F = new FrmAbout();
                F.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                F.Text = "";
                GeneralFunction.RemoveCloseButton(F);
                F.btnOk.Visible = false;
                F.ShowDialog();
            }
            catch(Exception) {}
        }

		#region USB Events
		/// <summary>
		/// The base handler runs first, and then the same message goes to the USB detector. The
		/// null check covers any message that arrives before the constructor has assigned
		/// UsbDetector.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (null != UsbDetector)
				UsbDetector.WndProc(ref m);
		}

		/// <summary>
		/// Plugging in and unplugging both just arm the timer. Its tick (every 100 ms, the default
		/// interval, since the designer sets none) redoes detection once.
		/// </summary>
		public void UsbPlugIn(object sender)
		{
			TmrDetectUsb.Enabled = true;
		}

		public void UsbPlugOut(object sender)
		{
			TmrDetectUsb.Enabled = true;
		}

		/// <summary>
		/// Shows the port name in the small status panel and the phone name in the wide one. With
		/// no phone, both are replaced with a warning.
		/// </summary>
		public void DisplayModemStatus()
		{
			if (MobilePhone != null)
			{
				SbSmallMsg.Text = MobilePhone.ComPort.PortName;
				SbMobile.Text = MobilePhone.Name;
			}
			else
			{
				SbSmallMsg.Text = "";
				SbMobile.Text = "No mobile phone connected or detected!";
			}
		}

		#endregion

		/// <summary>
		/// Order matters here: the table columns must exist before the text box bindings and the
		/// grid DataSource, and CreateTable must run before BsSmsSubset is bound to the history
		/// grid. The form stays TopMost until the end of this handler.
		/// </summary>
		private void FrmLoadCall_Load(object sender, EventArgs e)
		{
			this.TopMost = true;

			// Set the help file
			string sAppPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
			HelpQuickSms.HelpNamespace = Path.Combine(sAppPath, "QuickSMS.chm");

			// See if registered
			string sEncrypt = GeneralFunction.RegistryLocalMachineRead(KeyQuickSmsProcessorId, "Key").Trim();
			string sProcessor = GeneralFunction.GetProcessorId().Trim();
			// All three tests must pass. The length test is needed because every string contains
			// the empty string, so Contains alone would accept an empty stored Key.
			if (GeneralFunction.RegistryLocalMachineRead(KeyQuickSms, "Register") == RegisterEncypt && sProcessor.Contains(sEncrypt) && sEncrypt.Length!=0)
				Registered = true;

			// Initialized mobile phone
			MobilePhone = ManagerSerialPort.GetMobilePhone();
			// Shows the phone found at startup, or the no-phone warning.
			DisplayModemStatus();
			
			// Add event handlers for USB port
			UsbDetector.DeviceArrived += new DriveDetectorEventHandler(UsbPlugIn);
			UsbDetector.DeviceRemoved += new DriveDetectorEventHandler(UsbPlugOut);

			// These grid settings make selection whole-row and read-only. The multi-row delete and
			// bulk send rely on SelectedRows.
			DgvMobile.ReadOnly = true ;
			DgvMobile.AllowUserToAddRows = false ;
			DgvMobile.SelectionMode = DataGridViewSelectionMode.FullRowSelect ;
			DgvMobile.BorderStyle = BorderStyle.Fixed3D;
			DgvMobile.StandardTab = true;
			DgvMobile.RowHeadersWidth = 15;

			TbMobile = new DataTable() ;
			BsMobile = new BindingSource() ;
			BsMobile.DataSource = TbMobile; 
			DataColumn c1 = new DataColumn();
			c1.DataType = System.Type.GetType("System.Int32");
			c1.ColumnName = "Object Id";
			TbMobile.Columns.Add(c1);
			DataColumn c2 = new DataColumn();
			c2.DataType = System.Type.GetType("System.String");
			c2.ColumnName = "Name";
			TbMobile.Columns.Add(c2);
			DataColumn c3 = new DataColumn();
			c3.DataType = System.Type.GetType("System.String");
			c3.ColumnName = "Mobile No";
			TbMobile.Columns.Add(c3);
			DataColumn c4 = new DataColumn();
			c4.DataType = System.Type.GetType("System.String");
			c4.ColumnName = "Last SMS Date";
			TbMobile.Columns.Add(c4);
			// The three text boxes follow BsMobile.Current, so Add, Modify and Save all work on
			// whichever row is current.
			TxtBxName.DataBindings.Add(new Binding("Text", BsMobile, "Name"));
			TxtBxMobileNo.DataBindings.Add(new Binding("Text", BsMobile, "Mobile No"));
			TxtBxLastSms.DataBindings.Add(new Binding("Text", BsMobile, "Last SMS Date"));			
			
			DateFormatStd = "dd-MMM-yyyy hh:mm:ss tt";
			DgvMobile.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader) ;
			DgvMobile.DataSource = BsMobile;
			// Grid column indexes follow TbMobile's column order: 0 is Object Id, 3 is Last SMS
			// Date. Last SMS Date is hidden in the grid but still shown in TxtBxLastSms.
			DgvMobile.Columns[0].Visible = false;		// 1st col
			DgvMobile.Columns[1].Width = 355;					// 2nd col
			DgvMobile.Columns[2].Width = 220;
			DgvMobile.Columns[3].Width = 400;
			DgvMobile.Columns[3].Visible = false;
			// Starts in browse mode: the fields are locked and the action buttons are enabled.
			ViewModeMobile(true);

			DgvSmsHistory.ReadOnly = true;
			DgvSmsHistory.AllowUserToAddRows = false;
			DgvSmsHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			DgvSmsHistory.BorderStyle = BorderStyle.Fixed3D ;
			DgvSmsHistory.StandardTab = true;
			DgvSmsHistory.RowHeadersWidth = 15;

			// The full log. It is never shown directly; only rows copied into TbSmsSubset reach
			// the history grid.
			TbSmsSend = new DataTable() ;
			BsSmsSend = new BindingSource();
			BsSmsSend.DataSource = TbSmsSend;
			DataColumn c5 = new DataColumn();
			c5.DataType = System.Type.GetType("System.Int32");
			c5.ColumnName = "Mobile Oid";
			TbSmsSend.Columns.Add(c5);
			DataColumn c6 = new DataColumn();
			c6.DataType = System.Type.GetType("System.String");
			c6.ColumnName = "SMS Send Date";
			TbSmsSend.Columns.Add(c6);
			DataColumn c7 = new DataColumn();
			c7.DataType = System.Type.GetType("System.String");
			c7.ColumnName = "SMS Status";
			TbSmsSend.Columns.Add(c7);
			DataColumn c8 = new DataColumn();
			c8.DataType = System.Type.GetType("System.String");
			c8.ColumnName = "SMS Text";
			TbSmsSend.Columns.Add(c8);

			CreateTable();

			DgvSmsHistory.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
			// The history grid shows only the current contact's rows, not all of TbSmsSend.
			DgvSmsHistory.DataSource = BsSmsSubset;
			DgvSmsHistory.Columns[0].Visible = false;      // 1st col
			DgvSmsHistory.Columns[1].Width = 200;          // 2nd col
			DgvSmsHistory.Columns[2].Width = 60;
			DgvSmsHistory.Columns[3].Width = 430;
			DgvSmsHistory.Columns[2].HeaderText = "Status";

			// Keeps the form on top for another half second, then lets other windows cover it.
			System.Threading.Thread.Sleep(500);
			this.TopMost = false;

			BtnSmsAdd.Focus();

		}

		/// <summary>
		/// Uses the same four column names as TbSmsSend, because rows are copied field by field by
		/// name. Calling it again would replace BsSmsSubset while DgvSmsHistory stays bound to the
		/// old one.
		/// </summary>
		public void CreateTable()
		{
			// Create a dummy DataTable: TbSmsSubset
			TbSmsSubset = new DataTable("SmsSubset");
			BsSmsSubset = new BindingSource();
			BsSmsSubset.DataSource = TbSmsSubset;
			DataColumn c5 = new DataColumn();
			c5.DataType = System.Type.GetType("System.Int32");
			c5.ColumnName = "Mobile Oid";
			TbSmsSubset.Columns.Add(c5);
			DataColumn c6 = new DataColumn();
			c6.DataType = System.Type.GetType("System.String");
			c6.ColumnName = "SMS Send Date";
			TbSmsSubset.Columns.Add(c6);
			DataColumn c7 = new DataColumn();
			c7.DataType = System.Type.GetType("System.String");
			c7.ColumnName = "SMS Status";
			TbSmsSubset.Columns.Add(c7);
			DataColumn c8 = new DataColumn();
			c8.DataType = System.Type.GetType("System.String");
			c8.ColumnName = "SMS Text";
			TbSmsSubset.Columns.Add(c8);
		}

		public void LoadCompleted(Object sender, RunWorkerCompletedEventArgs e)
		{
		}

		public void LoadProgress(Object sender, ProgressChangedEventArgs e)
		{
		}

		/// <summary>
		/// While enabled, TmrBusy_Tick steps PbBusy every 500 ms.
		/// </summary>
		public void BusyStart()
		{ 
			TmrBusy.Interval = 500;
			TmrBusy.Enabled = true;  
		}

		/// <summary>
		/// Stops the animation and empties the progress bar.
		/// </summary>
		public void BusyStop()
		{ 
			TmrBusy.Enabled = false; 
			PbBusy.Value = 0;
		}

		#region Form Event Handler
		void NoIcoAutoLoad_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (this.Parent == null)
			{
				Show() ;
				WindowState = FormWindowState.Normal;
			}
		}

		private void FrmLoadCall_Resize(object sender, EventArgs e)
		{
		}
		#endregion

		private void BtnCallClose_Click(object sender, EventArgs e)
		{
			Close();
		}  

		#region Menu Events
		private void MnuAbout_Click(object sender, EventArgs e)
		{
			this.Refresh();
			this.PerformLayout() ;

			FrmAbout F = new FrmAbout();
			F.ShowDialog(); 
		}

		private void TmrAuto_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Appends the contacts read from a delimited text file to TbMobile. FrmImport lets the
		/// user choose the separator and map columns to "Name" and "Mobile No".
		/// </summary>
		private void MnuImportText_Click(object sender, EventArgs e)
		{
			// Importing never replaces the current list; the user is only asked whether to append.
			if (BsMobile.Count!=0 && MessageBox.Show("You already have file opened, if you proceed the newly imported file will be appended to your existing opened file, do you wish to proceed?", "Importing file", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			// Data format: Name,Mobile No(no dash, no space)
			try
			{
				opFileImport.DefaultExt = "txt";
				opFileImport.AddExtension = true;
				opFileImport.Filter = "Text file (*.txt)|*.txt|All files (*.*)|*.*";
				if (opFileImport.ShowDialog() == DialogResult.OK)
				{
					int intCountSucc = 0;
					int intAccumSucc = 0;
					this.Cursor = Cursors.WaitCursor;
					FrmImport MDIImport = new FrmImport();
					MDIImport.Text = "Import Text - " + opFileImport.FileName;
					// The candidate separators. The guessed one is ticked in FrmImport and used
					// for the first preview of the file.
					MDIImport.tsImport.lstSeparator.Add(',');
					MDIImport.tsImport.lstSeparator.Add('\t');
					MDIImport.tsImport.lstSeparator.Add(' ');
					MDIImport.tsImport.lstSeparator.Add('#');
					MDIImport.tsImport.lstSeparator.Add(';');
					char cGuessed = MDIImport.tsImport.GuessSeparator(opFileImport.FileName);
					MDIImport.CheckSeparator(cGuessed);
					MDIImport.tsImport.FileToDisplay(opFileImport.FileName, cGuessed);
					if (DialogResult.OK == MDIImport.ShowDialog())
					{
						// Each split line becomes one candidate row. A field j goes to Name or
						// Mobile No according to the text of combo box j.
						for (int i = 0; i < MDIImport.tsImport.lstSplitField.Count; i++)
						{
							intAccumSucc += 1;
							DataRow R = TbMobile.NewRow() ;
							// The id is used up even if the row is rejected below. For example,
							// with three lines where the second has no mobile number, ids 0, 1 and
							// 2 are taken but only two rows are added.
							R["Object Id"] = NextMobileId++; 
							for (int j = 0; j < MDIImport.tsImport.lstSplitField[i].Length; j++)
							{
								if(MDIImport.tsImport.lstComboBox[j].Text == "Name")
									R["Name"] = MDIImport.tsImport.lstSplitField[i][j];
								if(MDIImport.tsImport.lstComboBox[j].Text == "Mobile No")
									R["Mobile No"] = MDIImport.tsImport.lstSplitField[i][j];
							}
							// Convert.ToString turns DBNull into "", so a column that was never
							// mapped counts as empty and the line is dropped.
							if(Convert.ToString(R["Name"]) != "" && Convert.ToString(R["Mobile No"]) != "")
							{
								R["Last SMS Date"] = ""; 
								TbMobile.Rows.Add(R) ;
								intCountSucc = intCountSucc + 1;
								PromptForSave = true;
							}
						}
					}
					// Lines read minus lines kept. These status texts are also set when the import
					// dialog is cancelled; both counts are then 0.
					int intCountFail = intAccumSucc - intCountSucc;
					SbMobile.ForeColor = Color.Red;
					// A success count equal to intMaxLine is taken to mean the line limit stopped
					// the import.
					if(intCountSucc == MDIImport.tsImport.intMaxLine)
						SbMobile.Text = "WARNING :- Not all lines had been imported because the total line had exceeded its limit: " + Convert.ToString(MDIImport.tsImport.intMaxLine);
					else if (intCountFail == 0)
					{
						SbMobile.ForeColor = Color.Black;
						SbMobile.Text = "Imported all lines from file, total line imported: " + Convert.ToString(intCountSucc);
					}
					else
						SbMobile.Text = "WARNING :- Not all line had been imported, number of line not imported: " + Convert.ToString(intCountFail);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void mnuCallImportExit_Click(object sender, EventArgs e)
		{
			
		}
		#endregion

		/// <summary>
		/// true switches to browse mode: list actions on, fields locked. false switches to edit
		/// mode: only Name and Mobile No are editable, and Save and Cancel are enabled.
		/// AcceptButton moves between Add and Save, so Enter in the grid (DgvMobile_KeyDown)
		/// triggers the matching action.
		/// </summary>
		public void ViewModeMobile(bool aView)
		{
			BtnSmsSend.Enabled = aView;
			BtnSmsModify.Enabled = aView;
			BtnSmsDelete.Enabled = aView;
			BtnSmsAdd.Enabled = aView;
			if (!aView)
			{
				this.AcceptButton = BtnSmsSave;
				TxtBxMobileNo.Enabled = true;
				TxtBxName.Enabled = true;
				TxtBxLastSms.Enabled = false;
				TxtBxMobileNo.BackColor = Color.White;
				TxtBxName.BackColor = Color.White;
				TxtBxLastSms.BackColor = DefaultBackColor;
				BtnSmsSave.Enabled = true;
				BtnSmsCancel.Enabled = true;
			}
			else
			{
				TxtBxMobileNo.Enabled = false;
				TxtBxName.Enabled = false;
				TxtBxLastSms.Enabled = false;
				TxtBxMobileNo.BackColor = DefaultBackColor;
				TxtBxName.BackColor = DefaultBackColor;
				TxtBxLastSms.BackColor = DefaultBackColor;
				BtnSmsSave.Enabled = false;
				BtnSmsCancel.Enabled = false;
        // Selects the current row again, so the grid highlight matches the row the text boxes
        // show.
        if ( DgvMobile.CurrentRow != null)
        {
          DgvMobile.CurrentRow.Selected = true;
        }
				this.AcceptButton = BtnSmsAdd;
				BtnSmsAdd.Focus();
			}
		}

		#region SMS Actions Button Event
		private void BtnSmsAdd_Click(object sender, EventArgs e)
		{
			// Shows the Details tab, because that is where the bound text boxes take the new
			// contact's fields.
			TabSms.SelectedTab = TpDetails;
			ViewModeMobile(false);
			// AddNew makes a pending row, which gets the next id at once. Cancel discards the row,
			// but the id is not reused. The text boxes move to it (Mono's AddNew leaves Position).
			DataRow R = ((DataRowView)BsMobile.AddNew()).Row;
			BsMobile.Position = BsMobile.Count - 1;
			R["Object Id"] = NextMobileId++; 
			TxtBxName.Focus();
		}

		/// <summary>
		/// CancelEdit drops a pending row from Add, or undoes unsaved text box changes made during
		/// Modify.
		/// </summary>
		private void BtnSmsCancel_Click(object sender, EventArgs e)
		{
			BsMobile.CancelEdit();
			ViewModeMobile(true);
		}

		private void BtnSmsSave_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// ResetCurrentItem pushes the bound text box values into the pending row. EndEdit
				// commits it, and the grid is rebuilt: Mono's grid adds a second row on the commit.
				BsMobile.ResetCurrentItem();
				BsMobile.EndEdit();
				BsMobile.ResetBindings(false);
				// Marks the list dirty even if nothing was changed.
				PromptForSave = true;
			}
			catch (Exception err)
			{
				BsMobile.ResetBindings(false);
				MessageBox.Show(err.Message, "Error saving service level record", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				// Returns to browse mode whether the commit succeeded or failed.
				ViewModeMobile(true);
			}
		}

		/// <summary>
		/// Edits the current row in place through the bindings. No row is created; the Save
		/// button's EndEdit commits the changes.
		/// </summary>
		private void BtnSmsModify_Click(object sender, EventArgs e)
		{
			if (DgvMobile.CurrentRow != null)
			{
				TabSms.SelectedTab = TpDetails;
				ViewModeMobile(false);
				TxtBxName.Focus();
			}
			else
				MessageBox.Show("There is not record to modify", "No record", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void BtnSmsDelete_Click(object sender, EventArgs e)
		{	
			if (DgvMobile.CurrentRow != null)
			{
				// TxtBxName shows the current row, which is the name used when only one row is
				// selected.
				string sMessage = "Please confirm to delete name: " + TxtBxName.Text;
				if (DgvMobile.SelectedRows.Count>1)
					sMessage = "Please confirm to delete all the selected records";
				if (MessageBox.Show(sMessage, "Confirm Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					this.Cursor = Cursors.WaitCursor;
					try
					{
						foreach (DataGridViewRow row in DgvMobile.SelectedRows)
						{
							DataRowView aDataRowView = (DataRowView)row.DataBoundItem;
							// Removing the view deletes the contact from TbMobile. Its history
							// rows stay in TbSmsSend, but SaveData writes history only for
							// contacts that are still listed.
							BsMobile.Remove(aDataRowView);
							PromptForSave = true;
						}
					}
					catch (Exception err)
					{
						BsMobile.ResetBindings(false);
						MessageBox.Show(err.Message, "Error Saving Country Record", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					finally
					{
						this.Cursor = Cursors.Default;
						ViewModeMobile(true);
					}
				}
			}
			else
				MessageBox.Show("There is not record to delete", "No record", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		#endregion

		#region File Menu Events
		/// <summary>
		/// A list that was never saved or opened has no file name yet, so the user is asked for
		/// one.
		/// </summary>
		private void MnuFileSave_Click(object sender, EventArgs e)
		{
			if (FileName.Length==0)
				MnuFileSaveAs_Click(sender, e);
			else
				SaveData(FileName);
		}

		private void MnuFileSaveAs_Click(object sender, EventArgs e)
		{
			try
			{
				SfdSave.DefaultExt = "sms" ;
				SfdSave.AddExtension = true;
				SfdSave.Filter = "Quick SMS files (*.sms)|*.sms|All files (*.*)|*.*";
				
				if (SfdSave.ShowDialog() == DialogResult.OK)
				{
					SaveData(SfdSave.FileName);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Overwrites aTargetFile with one tab-separated line per contact, and the file becomes the
		/// current one. For example, contact 2 with one sent message is written as
		/// "2&lt;tab&gt;Ann&lt;tab&gt;0123&lt;tab&gt;date&lt;tab&gt;send
		/// date&lt;tab&gt;OK&lt;tab&gt;text".
		/// </summary>
		public void SaveData(string aTargetFile)
		{
			int intCount = 0;

			// Build the filename with user selected path
			FileName = aTargetFile;
			this.Text = "QuickSMS (" + FileName + ")";
			StreamWriter writer = new StreamWriter(aTargetFile, false);
			// Walks the grid rows, so the file follows the grid's current sort order.
			foreach (DataGridViewRow row in DgvMobile.Rows)
			{
				DataRowView aDataRowView = (DataRowView)row.DataBoundItem;
				string strRecord = Convert.ToString(aDataRowView["Object Id"]) + '\t'
					          + aDataRowView["Name"]+ '\t'
					          + aDataRowView["Mobile No"]+ '\t'
					          + aDataRowView["Last SMS Date"];
				int intOid = (int)aDataRowView.Row["Object Id"];
				string strSmsRecord = "";
				// Scans the whole log for each contact and appends every matching send as three
				// more fields.
				foreach (DataRow aDataRow in TbSmsSend.Rows)
				{
					// Skips rows with no Mobile Oid, such as the empty row added at the end of
					// each bulk send.
					if (aDataRow["Mobile Oid"] != DBNull.Value)
					{
						int intVal = (int)aDataRow["Mobile Oid"];
						if (intVal == intOid)
							strSmsRecord = strSmsRecord + '\t'
								+ (string)aDataRow["SMS Send Date"] + '\t'
								+ (string)aDataRow["SMS Status"] + '\t'
								+ ((string)aDataRow["SMS Text"]).Replace("\r\n", "\\n");
					}
				}
				// Each contact takes exactly one line. That is why line breaks in the SMS text are
				// written as a literal backslash-n; Open turns them back into CRLF.
				writer.WriteLine(strRecord + strSmsRecord);
				intCount += 1;
			}
			writer.Close();
			PromptForSave = false;

			SbMobile.ForeColor = Color.Black;
			SbMobile.Text = "Saved to: '" + aTargetFile + "', total record: " + intCount;
		}

		/// <summary>
		/// Loads a saved file into the tables. The layout follows SaveData: four contact fields,
		/// then zero or more (send date, status, text) triplets.
		/// </summary>
		private void MnuFileOpen_Click(object sender, EventArgs e)
		{
			// Data format:
			// <Oid><tab>Name<tab>Mobile No<tab>Last SMS Date<tab><SMS Send Date><tab><SMS Status><tab><SMS Text><tab><SMS Send Date><tab><SMS Status><tab><SMS Text>
			try
			{
				opFileImport.DefaultExt = "sms";
				opFileImport.AddExtension = true;
				opFileImport.Filter = "Quick SMS files (*.sms)|*.sms|All files (*.*)|*.*";
				if (opFileImport.ShowDialog() == DialogResult.OK)
				{	
					this.Refresh();
					this.PerformLayout() ;

					if (BsMobile.Count!=0 && MessageBox.Show("You already have file opened, if you proceed to open this file they will be appended to your existing opened file, do you wish to proceed?", "Appending file", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						return;

					this.Text = "QuickSMS (" + opFileImport.FileName + ")";

					// If the list was empty before, loading alone leaves PromptForSave as it was.
					// If the file is appended to existing rows, the list is marked dirty.
					bool bUnsaved = false;
					if (TbMobile.Rows.Count!=0)
						bUnsaved = true;

					string strRecord = "";
					int intCount = 0;
					// Ids given out since the last Close may still be held by listed contacts, or by the
					// history of deleted ones, so the file's contacts then take new ids.
					bool bNewIds = NextMobileId != 0;
					StreamReader reader = new StreamReader(opFileImport.FileName);
					// Adopted even when appending, so a later Save writes the merged list to this
					// file.
					FileName = opFileImport.FileName;
					using (reader)
					while ((strRecord = reader.ReadLine()) != null)
					{
						string[] splits = strRecord.Split('\t');
						DataRow R = TbMobile.NewRow();
						// With new ids, each contact gets NextMobileId, which the check below then
						// moves one higher. Starting at 5, the lines get 5, 6, 7. With the file's
						// ids (for example 0, 3, 1), NextMobileId ends at the highest id plus 1,
						// which is 4.
						int Oid = bNewIds ? NextMobileId : Convert.ToInt32(splits[0]);
						R["Object Id"] = Oid;
						R["Name"] = splits[1];
						R["Mobile No"] = splits[2];
						R["Last SMS Date"] = splits[3];
						// History triplets start at field 4. A 10-field line gives i = 4 and 7,
						// which makes two history rows.
						for (int i = 4; i < splits.Length; i += 3)
						{
							DataRow R1 = TbSmsSend.NewRow();
							R1["Mobile Oid"] = Oid;
							R1["SMS Send Date"] = splits[i];
							R1["SMS Status"] = splits[i+1];
							R1["SMS Text"] = splits[i+2].Replace("\\n", "\r\n");
							TbSmsSend.Rows.Add(R1);
						}
						TbMobile.Rows.Add(R);
						intCount += 1;
            /* NextMobileId must be the Oid for next add record, not the next number of oid!!! */
            if(NextMobileId <= Oid)
              NextMobileId = Oid + 1;
					}

					if (intCount!=0)
					{
						if (bUnsaved)
							PromptForSave = true;
					}
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		#endregion

		#region Contact Subs
		private void MnuSortName_Click(object sender, EventArgs e)
		{
			SortByCol(DgvMobile, DgvMobile.Columns["Name"]);
		}

		/// <summary>
		/// The direction flips whatever the grid's current sort is, even if it is on another
		/// column. After an ascending sort by Name, sorting by Mobile No is descending.
		/// </summary>
		public void SortByCol(DataGridView aGrid, DataGridViewColumn aColumn)
		{
			ListSortDirection Direction;
			if (aGrid.SortOrder == System.Windows.Forms.SortOrder.Ascending)
				Direction = ListSortDirection.Descending ;
			else
				Direction = ListSortDirection.Ascending ;
			aGrid.Sort(aColumn, Direction);
			// This compares values of two different enums. ListSortDirection.Ascending is 0 and
			// Descending is 1, while SortOrder.Ascending is 1. The test is therefore true only for
			// Descending, and the glyph shown matches the sort applied.
			aColumn.HeaderCell.SortGlyphDirection = ((int)Direction==(int)System.Windows.Forms.SortOrder.Ascending)? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.Ascending;
		}

		private void MnuSortMobile_Click(object sender, EventArgs e)
		{
			SortByCol(DgvMobile, DgvMobile.Columns["Mobile No"]);
		}

		private void MnuSortLastSMS_Click(object sender, EventArgs e)
		{
			// Column 3 is the hidden Last SMS Date column. It is picked by index, and its string
			// stamps sort as text.
			SortByCol(DgvMobile, DgvMobile.Columns[3]);
		}
		#endregion
		
		#region Help Subs
		private void MnuHelpAbout_Click(object sender, EventArgs e)
		{
			this.Refresh();
			this.PerformLayout() ;

			FrmAbout F = new FrmAbout();
			F.ShowDialog(); 
		}
		#endregion
		
		/// <summary>
		/// Sends one message to each selected contact in turn. Each send runs on a worker thread
		/// while this UI thread shows a busy form. The result is logged as a history row, and the
		/// History tab is shown at the end.
		/// </summary>
		private void BtnSmsSend_Click(object sender, EventArgs e)
		{
			if (MobilePhone == null)
			{
				MessageBox.Show("There is no mobile phone connected or detected, please connect your mobile phone to the PC or contact support for help!", "No mobile phone", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (DgvMobile.CurrentRow != null)
			{
				FrmSendSms FrmSend = new FrmSendSms();
				FrmSend.TxtBxMobileNo.Text = TxtBxMobileNo.Text;
				// The dots show that more than one recipient is selected.
				if (DgvMobile.SelectedRows.Count > 1)
					FrmSend.TxtBxMobileNo.Text = FrmSend.TxtBxMobileNo.Text + ".......";
				FrmSend.TxtBxMobileNo.Enabled = false;
				if (DialogResult.OK == FrmSend.ShowDialog())
				{
					this.Refresh();
					this.PerformLayout();

					int intCountSucc = 0;
					int intCountFail = 0;
					SmsSendLog = "";
					FrmShowBusy frmBusy = new FrmShowBusy();
					frmBusy.Text = "Sending bulk SMS....";
					try
					{
						this.Cursor = Cursors.WaitCursor;
						// The selected contacts are taken first: setting Last SMS Date can move a
						// row of a grid sorted by it, and the grid then rebuilds its rows.
						List<DataRowView> lstSelected = new List<DataRowView>();
						foreach (DataGridViewRow row in DgvMobile.SelectedRows)
							lstSelected.Add((DataRowView)row.DataBoundItem);
						foreach (DataRowView aDataRowView in lstSelected)
						{
							// Failures count too. With attempts 0, 1 and 2 done the check passes;
							// at 3 it stops, so an unregistered run makes at most three attempts.
							if (!Registered && intCountSucc + intCountFail >2)
							{
								MessageBox.Show("You can only send 3 SMS, please register to remove this restriction", "Register QuickSMS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								break;
							}
							// The same stamp goes into the contact's Last SMS Date and its history
							// row.
							string strSmsSendDate = DateTime.Now.ToString(DateFormatStd);
							DataRow aDataRow = aDataRowView.Row;
							// Last SMS Date is set before the send, so failed attempts update it
							// as well.
							aDataRow.BeginEdit();
							aDataRow["Last SMS Date"] = strSmsSendDate;
							aDataRow.EndEdit();
							// The trimmed text is what gets sent. The history row below stores the
							// text box contents untrimmed.
							string SmsTextFull = FrmSend.TxtBxMsg.Text.Trim();
							string FullMobileNo = ((string)aDataRow["Mobile No"]).Trim();
							string UserName = ((string)aDataRow["Name"]).Trim();
							string SendStatus = "Fail";
							// Show progress
							frmBusy.SetupAndShow(null, "Please wait, sending to '" + FullMobileNo + "'");							
							// The lambda writes to the captured SendStatus. Any return value other
							// than "Fail" counts as a success.
							System.Threading.ThreadStart s = new System.Threading.ThreadStart(() => { SendStatus = MobilePhone.SendSms(FullMobileNo, SmsTextFull, ref SmsSendLog); } );
							System.Threading.Thread t = new System.Threading.Thread(s);
							t.IsBackground = true;
							t.Start();
							try 
							{
								// Polls every 500 ms, which keeps the busy form updating until the
								// worker thread ends.
								while (t.IsAlive)
								{
									frmBusy.ShowBusy("Please wait, sending to '" + FullMobileNo + "'");
									System.Threading.Thread.Sleep(500);
								}
								if ("Fail" == SendStatus)
									intCountFail += 1;
								else
									intCountSucc += 1;
								DataRow aDataRow1 = ((DataRowView)BsSmsSend.AddNew()).Row;
								aDataRow1.BeginEdit();
								aDataRow1["Mobile Oid"] = aDataRowView.Row["Object Id"];
								aDataRow1["SMS Text"] = FrmSend.TxtBxMsg.Text;
								aDataRow1["SMS Status"] = SendStatus;
								aDataRow1["SMS Send Date"] = strSmsSendDate;
								aDataRow1.EndEdit();
							}
							catch (Exception)
							{
								// An exception while waiting aborts the send thread and stops the
								// run. No history row is added for that contact.
								t.Abort();
								MessageBox.Show("You have cancel the SMS sending operation, to know which SMS had been sent, see the 'SMS History'", "SMS aborted", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								break;
							}
						}
						// Update List
						PromptForSave = true;
						{
							// Appends a row with every field null, then rebuilds the history view
							// for the current contact. SelectionChanged and SaveData both skip
							// rows with a null Mobile Oid, so this row is never shown or saved.
							DataRow aDataRow1 = ((DataRowView)BsSmsSend.AddNew()).Row;
							aDataRow1.BeginEdit();
							aDataRow1.EndEdit();
							this.DgvMobile_SelectionChanged(sender, e);
						}
					}
					finally
					{
						if(intCountFail > 0)
							SbMobile.ForeColor = Color.Red;
						else
							SbMobile.ForeColor = Color.Black;
						SbMobile.Text = "Total successfull SMS: " + intCountSucc + ", total fail: " + intCountFail;
						frmBusy.Finish();
						this.Cursor = Cursors.Default;
						// Runs even if sending threw, so the counts and the History tab are always
						// shown.
						TabSms.SelectTab("TpSmsHistory");
					}
				}
			}
			else
				MessageBox.Show("There is no record selected to SMS to!", "No record", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		/// <summary>
		/// Rebuilds TbSmsSubset: it is cleared, then every TbSmsSend row whose Mobile Oid matches
		/// the current contact's Object Id is copied in, keeping log order.
		/// </summary>
		private void DgvMobile_SelectionChanged(object sender, EventArgs e)
		{
			DataGridViewRow row = DgvMobile.CurrentRow;
			
			if (row != null) 
			{ 
        // Guard
        if ( row.DataBoundItem == null)
          return;
				DataRowView DataBoundRow = (DataRowView)row.DataBoundItem;
				int intOid;
				// The id can still be null, for example when a row from Add becomes current before
				// its id is set. The subset is then left unchanged.
				if (DataBoundRow.Row["Object Id"] != DBNull.Value)
				{
					intOid = (int)DataBoundRow.Row["Object Id"];
					TbSmsSubset.Clear();
					for (int Idx = 0; Idx < TbSmsSend.Rows.Count; Idx++)
					{
						if (TbSmsSend.Rows[Idx]["Mobile Oid"] != DBNull.Value)
						{
							int intVal = (int)TbSmsSend.Rows[Idx]["Mobile Oid"];
							if (intVal == intOid)
							{
								DataRow aDataRow1 = ((DataRowView)BsSmsSubset.AddNew()).Row;
								aDataRow1.BeginEdit();
								aDataRow1["Mobile Oid"] = TbSmsSend.Rows[Idx]["Mobile Oid"];
								aDataRow1["SMS Status"] = TbSmsSend.Rows[Idx]["SMS Status"];
								aDataRow1["SMS Text"] = TbSmsSend.Rows[Idx]["SMS Text"];
								aDataRow1["SMS Send Date"] = TbSmsSend.Rows[Idx]["SMS Send Date"];
								aDataRow1.EndEdit();
							}
						}
					}
				}
			}
		}

		private void FrmSms_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Asks only when there are unsaved changes. Answering No cancels the close.
		/// </summary>
		private void FrmSms_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(PromptForSave)
			{
				DialogResult Dr = MessageBox.Show("You had made changes, do you want to quit without saving?", "Confirm Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ;
				if (Dr == DialogResult.Yes) 
					e.Cancel = false;
				else
					e.Cancel = true;
			}
			else
				e.Cancel = false;
		}

		private void MnuFileExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Empties the contact list, the log and the history view. NextMobileId goes back to 0, so
		/// the next Open keeps the file's own ids.
		/// </summary>
		private void MnuFileClose_Click(object sender, EventArgs e)
		{
			if (PromptForSave)
			{
				DgvSmsHistory.Columns[0].Visible = false;
				DialogResult Dr = MessageBox.Show("Do you want to close without saving your previous changes?", "Confirm Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ;
				if (Dr != DialogResult.Yes) 
					return;
			}
			PromptForSave = false;
			NextMobileId = 0;
			FileName = "";
			this.Text = "QuickSMS";
			TbMobile.Clear();
			TbSmsSend.Clear();
			TbSmsSubset.Clear();
			// Only the Name and Mobile No headers have their sort arrows cleared.
			DgvMobile.Columns[1].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
			DgvMobile.Columns[2].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
		}

		/// <summary>
		/// Shows the Product ID and takes a registration code. A valid code is written to the two
		/// registry keys and sets Registered for this session.
		/// </summary>
		private void MnuHelpRegister_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.Refresh();
				this.PerformLayout() ;
				FrmRegister FrmReg = new FrmRegister();
				FrmReg.TxtBxProductID.Text = "Product ID: " + RegisterEncypt.ToLower().Substring(0, 20) + "-" + GeneralFunction.GetProcessorId().Substring(0, 10);
				if (Registered)
				{
					FrmReg.TxtBxReg.Enabled = false ;
					FrmReg.TxtBxReg.BackColor = Color.White ;
  	      FrmReg.LbRegister.Text = "Registered version";
				}
				else
  	      FrmReg.LbRegister.Text = "Unregistered version";
				DialogResult DRes = FrmReg.ShowDialog();
				// A code is processed only if the product is unregistered, the code is non-empty,
				// and the dialog returned OK.
				if (!Registered && FrmReg.TxtBxReg.Text.Trim()!="" && DRes == DialogResult.OK)
				{
					string strRegister = FrmReg.TxtBxReg.Text.Trim() ;
					if (FrmReg.TxtBxReg.Modified && strRegister.Length > 10)
					{
						// The last 10 characters become the processor part, and the character just
						// before them is dropped. A 25-character code gives characters 0–13 as the
						// part that is hashed and compared, and 15–24 as the stored Key.
						string strAssyID = strRegister.Substring(0, strRegister.Length-11);
						string strProcID = strRegister.Substring(strRegister.Length-10);
						string strEncrypt = GeneralFunction.EncryptPassword(strAssyID);
						if (strEncrypt == RegisterEncypt)
						{
							GeneralFunction.RegistryLocalMachineWrite(KeyQuickSms, "Register", strEncrypt) ;
							GeneralFunction.RegistryLocalMachineWrite(KeyQuickSmsProcessorId, "Key", strProcID) ;
							FrmReg.LbRegister.Text = "Registered";
							Registered = true;
							MessageBox.Show("Congratulation, you have successfully registered the product", "Registration succssfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else
							MessageBox.Show("Invalid registration code, the code you enter is invalid", "Registration fail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
						MessageBox.Show("Invalid registration code, the code you enter is invalid", "Registration fail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Hides the Mobile Oid column every time the History tab is entered.
		/// </summary>
		private void TpSmsHistory_Enter(object sender, EventArgs e)
		{
			DgvSmsHistory.Columns[0].Visible = false;
		}

		private void MnuImportDb_Click(object sender, EventArgs e)
		{
			MessageBox.Show("This feature is not available for now, please contact us at 'support@smsvendor.example' to enable this feature", "Import from Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void FrmSms_Enter(object sender, EventArgs e)
		{

		}

		private void FrmSms_Activated(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Works as a one-shot timer: it turns itself off, so each plug or unplug event leads to
		/// exactly one new detection. The current phone is passed in, and the result replaces it.
		/// </summary>
		private void TmrDetectUsb_Tick(object sender, EventArgs e)
		{
			if (TmrDetectUsb.Enabled)
			{
				try
				{
					BusyStart();
					TmrDetectUsb.Enabled = false;
					MobilePhone = ManagerSerialPort.MobilePhonePlug(MobilePhone);
					DisplayModemStatus();
				}
				finally
				{
					BusyStop();
				}
			}
		}

		/// <summary>
		/// With Maximum 50 and the default Step of 10, the bar fills in five ticks (2.5 s at 500
		/// ms) and then starts again from 10.
		/// </summary>
		private void TmrBusy_Tick(object sender, EventArgs e)
		{
			// Show some progress on progress bar visual
			PbBusy.Maximum = 50;
			if (PbBusy.Value == PbBusy.Maximum)
				PbBusy.Value = 0;
			PbBusy.PerformStep() ;
		}

		/// <summary>
		/// Hands the phone to FrmSendSms. Nothing sent this way is added to TbSmsSend.
		/// </summary>
		private void MnuPhoneAdHocSMS_Click(object sender, EventArgs e)
		{
			if (MobilePhone == null)
			{
				MessageBox.Show("There is no mobile phone connected or detected, please connect your mobile phone to the PC or contact support for help!", "No mobile phone", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			FrmSendSms FrmSend = new FrmSendSms();
			FrmSend.MobilePhone = MobilePhone;
			if (DialogResult.OK == FrmSend.ShowDialog())
			{
				this.Refresh();
				this.PerformLayout();
			}
		}

		/// <summary>
		/// Enter in the grid clicks AcceptButton: Add in browse mode, Save in edit mode. Load has
		/// already set AcceptButton by this point.
		/// </summary>
		private void DgvMobile_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				this.AcceptButton.PerformClick();
		}

		private void MnuHelpF1_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, HelpQuickSms.HelpNamespace, HelpNavigator.Topic, "QuickSMS.htm");
		}

		private void FrmSms_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowHelp(this, HelpQuickSms.HelpNamespace, HelpNavigator.Topic, "QuickSMS.htm");
		}

		/// <summary>
		/// Points the open dialog at the program's folder with sample.sms filled in, then runs the
		/// normal Open handler. The dialog is still shown. The old folder and file name are
		/// restored afterwards.
		/// </summary>
		private void MnuFileSample_Click(object sender, EventArgs e)
		{
			string OldInitialDirectory = opFileImport.InitialDirectory;
			opFileImport.RestoreDirectory = true;
			opFileImport.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
			// CodeBase gives a URI-style path. After GetDirectoryName it begins with "file:\" on
			// Windows and "file:/" under Mono; the "file:" and a following backslash are removed.
			if (opFileImport.InitialDirectory.StartsWith("file:"))
				opFileImport.InitialDirectory = opFileImport.InitialDirectory.Substring(5).TrimStart('\\');
			opFileImport.FileName = "sample.sms";
			MnuFileOpen_Click(sender, e);
			opFileImport.FileName = "";
			opFileImport.InitialDirectory = OldInitialDirectory ;
		}

	}
}
