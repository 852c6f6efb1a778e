/*
 * Loads a rectangular range from one worksheet of an .xls or .xlsx file, or tab-separated
 * clipboard text, into a grid, then writes the grid's contents to dbo.FendezoImpSarR and ends the
 * process. On load, FillControls reads the settings row for fendezoImpSarID through the table
 * adapter: sheet, range, header flag, grid permissions, paste columns and batch size. It turns the
 * range into 1-based bounds that TelerikReadExcel uses to fill a DataTable, recording each
 * column's value type and format in valTypes and valFormat. The import click inserts metadata rows
 * (EilNr -1, -2, -3), then the data rows in batches, logs the outcome through ta.FendezoImpSarApp
 * and exits with code 0. Cancel exits with code 1223.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telerik.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Documents.Spreadsheet.FormatProviders.Xls;
namespace BrameNo.UC
{

	public partial class UCExcelImport : UserControl
	{
		#region inner hash code

		/// <summary>
		/// Used both for the table adapter's connection and for every SqlConnection opened by the
		/// import.
		/// </summary>
		private string connString = "";
		/// <summary>
		/// Closed before Environment.Exit on import success or cancel; may be null, and each use
		/// checks for that.
		/// </summary>
		private FMain parentForm;
		/// <summary>
		/// False when the constructor argument did not match, which stops FillControls from
		/// running. The import also sets it to false at its start and back to true only after all
		/// batches have been sent; the OK property exposes it.
		/// </summary>
		private bool ok = true;
		private bool debug = false;
		/// <summary>
		/// Worksheet looked up by name; if the workbook has no sheet with this name, the reader
		/// returns a table with no columns.
		/// </summary>
		private string sheetName = "Sheet1";
		/// <summary>
		/// The four bounds are 1-based and come from importRange. For example, "B2:D10" gives
		/// fromCol 2, toCol 4, fromRow 2, toRow 10. If the range doesn't split into two parts, they
		/// stay at 1 and only cell A1 is read.
		/// </summary>
		private int fromCol = 1;
		private int toCol = 1;
		private int fromRow = 1;
		private int toRow = 1;

		/// <summary>
		/// Keyed by the 0-based sheet column index, not the grid column, so the import looks
		/// entries up as col + fromCol - 1. Values are Telerik ResultValueType names.
		/// </summary>
		private Dictionary<int, string> valTypes = new Dictionary<int, string>();
		/// <summary>
		/// Same keys as valTypes; each value is "FormatType|FormatString", split on '|' when dates
		/// are rewritten.
		/// </summary>
		private Dictionary<int, string> valFormat = new Dictionary<int, string>();


		/// <summary>
		/// Overwritten by the NuskaitymoRegionas setting; expected as two cell names joined by ':'.
		/// </summary>
		private string importRange = "A1:A1";




		/// <summary>
		/// Gets a fresh connection in FillControls, then loads the settings (GetData) and records
		/// the import's outcome (FendezoImpSarApp).
		/// </summary>
		private BrameNo.DataAccess.UCExcelImport.dsFendezoImportTableAdapters.FendezoImpSarSelTableAdapter ta =
			new BrameNo.DataAccess.UCExcelImport.dsFendezoImportTableAdapters.FendezoImpSarSelTableAdapter();

		/// <summary>
		/// Used as the file dialog's starting folder only when it is non-empty and the folder
		/// exists.
		/// </summary>
		private string defFailuKatalogas = "";
		/// <summary>
		/// Preset path: shown in the text box and read automatically on load if the file exists.
		/// </summary>
		private string impFailoKelias = "";

		/// <summary>
		/// Key for the settings query, and the first value of every row inserted into
		/// FendezoImpSarR.
		/// </summary>
		private long fendezoImpSarID;

		/// <summary>
		/// When true, sheet row index 0 supplies the column captions and is skipped as data.
		/// </summary>
		private bool hasFirstRowHeader = false;

		private bool hasManualAdd = false;

		private bool hasEditing = false;

		private bool hasManualDelete = false;

		/// <summary>
		/// Semicolon-separated column names for pasted data; a non-empty value makes the paste
		/// button visible.
		/// </summary>
		private string columnsNames = "";

		/// <summary>
		/// Number of data rows sent per INSERT statement. A setting of 0 makes the batch check's
		/// modulo throw DivideByZeroException, which the import's catch reports as error 101.
		/// </summary>
		private int insertByRowsCount = 10;

		/// <summary>
		/// Maps column letters to 1-based column numbers (A = 1 … ZZ = 702); filled by
		/// FillColNames.
		/// </summary>
		private Dictionary<string, int> colNames = new Dictionary<string, int>();


		#endregion


		/// <summary>
		/// Stores the connection string, settings key and owning form. Controls are built only when
		/// p equals the fixed string; otherwise ok is cleared and the process ends at once with
		/// exit code 87.
		/// </summary>
		public UCExcelImport(string p, string connString, long fendezoImpSarID, FMain parentForm)
		{
			this.connString = connString;
			this.fendezoImpSarID = fendezoImpSarID;
			this.parentForm = parentForm;
			if (p == "LAUNCH_KEY_PLACEHOLDER") InitializeComponent(); else { ok = false; Environment.Exit(87); }
		}

		/// <summary>
		/// Settings are applied only when the constructor accepted its argument.
		/// </summary>
		private void UCExcelImport_Load(object sender, EventArgs e)
		{
			if (ok) FillControls();

		}



		/// <summary>
		/// Also called directly, with the real or null arguments, after a drag-drop, after the file
		/// dialog and from FillControls; it ignores both arguments.
		/// </summary>
		private void btnReadFile_Click(object sender, EventArgs e)
		{
			ImportExcel(tbxFilePath.Text);


		}

		/// <summary>
		/// Sends the grid's current contents as INSERT … SELECT … UNION ALL statements. Any
		/// SystemException raised during building or sending is logged with code 101, shown to the
		/// user, and leaves the control open. Statements already executed before the failure are
		/// not undone here.
		/// </summary>
		private void btnImportuoti_Click(object sender, EventArgs e)
		{
			ok = false;
			int err = 0;
			string errMess = "";

			// Nothing happens when no data has been read or pasted yet.
			if (dgvList.DataSource != null)
			{
				try
				{

					// Both ImportExcel and the paste handler bind a DataTable, so the cast
					// succeeds for either source.
					DataTable dt = dgvList.DataSource as DataTable;

					// Target columns are FendezoImpSarID, EilNr, then one F column per grid
					// column.
					string insertCommand = "INSERT INTO dbo.FendezoImpSarR (FendezoImpSarID,EilNr";

					string columnsReplace = "";
					// With three grid columns this yields ",F1,F2,F3", matching the value count of
					// every SELECT below.
					for (int col = 0; col < dt.Columns.Count; col++)
					{
						columnsReplace += ",F" + (col + 1);
					}
					string close = ") ";
					// Every SELECT starts with the same settings key, so all rows of one import
					// share FendezoImpSarID.
					var rowData1Init = "SELECT " + fendezoImpSarID.ToString();
					// EilNr -1 marks the row holding column captions; -2 and -3 below mark the
					// type and format rows.
					var rowData2 = ",-1";
					var rowB4 = "";
					for (int col = 0; col < dt.Columns.Count; col++)
					{
						// Single quotes are doubled to form a SQL string literal: a caption O'Neil
						// becomes 'O''Neil'.
						var s = dt.Columns[col].Caption.ToString().Replace("'", "''");
						rowB4 += ",'" + s + "'";
					}

					string rowTypes1Init = "";
					string rowTypes2 = "";
					string rowTypes3 = "";
					// Type and format rows are added only when the dictionaries hold entries. A
					// paste empties both, so only the caption row is written for pasted data.
					if (valTypes != null && valTypes.Count > 0)
					{
						// Appended to the caption SELECT with UNION ALL, so caption, type and
						// format rows go to the server as one statement.
						rowTypes1Init = " UNION ALL SELECT " + fendezoImpSarID.ToString();
						rowTypes2 = ",-2";
						rowTypes3 = "";
						for (int col = 0; col < dt.Columns.Count; col++)
						{
							// Grid column col is sheet column col + fromCol - 1. For range C1:E9
							// (fromCol 3), grid column 0 reads key 2.
							var s = valTypes[col + fromCol - 1].ToString().Replace("'", "''");
							rowTypes3 += ",'" + s + "'";
						}
					}

					string rowFormat1Init = "";
					string rowFormat2 = "";
					string rowFormat3 = "";
					if (valFormat != null && valFormat.Count > 0)
					{
						rowFormat1Init = " UNION ALL SELECT " + fendezoImpSarID.ToString();
						// Built the same way as the type row, but with EilNr -3 and the
						// "FormatType|FormatString" text.
						rowFormat2 = ",-3";
						rowFormat3 = "";
						for (int col = 0; col < dt.Columns.Count; col++)
						{
							var s = valFormat[col + fromCol - 1].ToString().Replace("'", "''");
							rowFormat3 += ",'" + s + "'";
						}
					}






					// For two columns, id 5 and no type/format data this is: INSERT INTO
					// dbo.FendezoImpSarR (FendezoImpSarID,EilNr,F1,F2) SELECT 5,-1,'cap1','cap2'.
					var testS = insertCommand + columnsReplace + close + rowData1Init + rowData2 +
						rowB4 + rowTypes1Init + rowTypes2 + rowTypes3 + rowFormat1Init + rowFormat2 + rowFormat3;



					// The metadata statement runs on its own connection before any data row;
					// CommandTimeout 0 lets it run without a time limit.
					using (SqlConnection conn = new SqlConnection(connString))
					{
						conn.Open();

						SqlCommand cmd = new SqlCommand(testS, conn);
						cmd.CommandType = CommandType.Text;
						cmd.CommandTimeout = 0;
						cmd.ExecuteNonQuery();

						conn.Close();
					}






					// Data rows are collected into processS, which always starts with the INSERT
					// header and grows one SELECT per row until a batch is flushed.
					string processS = "";
					string processRowData1 = "";
					string processRowData2 = "";


					processS += insertCommand + columnsReplace + close;
					bool emptyS = true;

					// Batch size comes from the PerkeltiPoEilSk setting, or 10 when FillControls
					// found no settings row.
					var insertByNrOfRows = insertByRowsCount;

					for (int row = 0; row < dt.Rows.Count; row++)
					{
						// EilNr for data is the 1-based position in the grid, so row 0 is stored
						// as 1.
						processRowData1 = "," + (row + 1);

						processRowData2 = "";

						DataRow oneRow = dt.Rows[row];
						for (int col = 0; col < dt.Columns.Count; col++)
						{
							// DBNull and empty text both give "" here and are sent as SQL null;
							// anything else becomes a quoted literal with doubled quotes.
							var s = oneRow[col].ToString().Replace("'", "''");
							if (s == "")
							{
								processRowData2 += ",null";
							}
							else { processRowData2 += ",'" + s + "'"; }
						}
						{
							// UNION ALL goes before every row except the first of a batch, which
							// follows the header directly.
							if (!emptyS)
							{
								processS += " UNION ALL ";
							}
							processS += rowData1Init + processRowData1 + processRowData2;
							emptyS = false;

							// Flushes after every insertByNrOfRows rows. With 25 rows and a batch
							// of 10, statements go out after rows 10 and 20, and the last 5 are
							// sent after the loop.
							if ((row + 1) % (insertByNrOfRows) == 0)
							{
								// Each batch is a separate statement on its own connection, so
								// batches already sent stay written if a later one fails.
								PushToSQL(processS);

								// Restarts the buffer with the header only; emptyS makes the next
								// row skip the UNION ALL.
								processS = "";
								processS += insertCommand + columnsReplace + close;
								emptyS = true;
							}
						}

					}

					// The buffer equals the bare header only when the row count was an exact
					// multiple of the batch size, or when there were no rows. In that case nothing
					// is left to send.
					if (processS != insertCommand + columnsReplace + close)
					{
						PushToSQL(processS);
					}



					ok = true;

					// Records success (code 0) for this settings key and file path. It then closes
					// the parent form and ends the process with exit code 0, so nothing after this
					// line runs.
					ta.FendezoImpSarApp(fendezoImpSarID, tbxFilePath.Text, 0, "Suimportuota");
					if (parentForm != null) parentForm.Close();
					Environment.Exit(0);

				}
				catch (SystemException ex)
				{
					// Every SystemException is reported as code 101: first to the database log
					// through the adapter, then in a message box.
					err = 101;
					errMess = ex.Message;

					ta.FendezoImpSarApp(fendezoImpSarID, tbxFilePath.Text, err, errMess);
					MessageBox.Show("Nepavyko suimportuoti (" + err.ToString() + "): " + errMess, "Fendezo");
				}
			}
		}




		/// <summary>
		/// Executes one SQL text on a new connection, without a time limit. Exceptions propagate to
		/// the import handler's catch.
		/// </summary>
		private void PushToSQL(string rowsData)
		{



			using (SqlConnection conn = new SqlConnection(connString))
			{
				conn.Open();

				SqlCommand cmd = new SqlCommand(rowsData, conn);
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = 0;
				cmd.ExecuteNonQuery();

				conn.Close();
			}


		}



		/// <summary>
		/// Ends the process with exit code 1223 without touching the database; the parent form is
		/// closed first when present.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			ok = false;
			if (parentForm != null) parentForm.Close();
			Environment.Exit(1223);
		}

		/// <summary>
		/// Left empty; the drop effect is set in DragOver, which fires repeatedly while the drag is
		/// over the text box.
		/// </summary>
		private void tbxFilePath_DragEnter(object sender, DragEventArgs e)
		{

		}

		/// <summary>
		/// Takes the first dropped path that ends in .xls or .xlsx (case-insensitive) and exists on
		/// disk. It puts that path in the text box and reads it straight away; any other dropped
		/// paths are ignored.
		/// </summary>
		private void tbxFilePath_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetData(DataFormats.FileDrop) is string[] files && files.Length > 0)
			{
				for (int i = 0; i < files.Length; i++)
				{
					string filePath = files[i];
					if (filePath.ToLower().EndsWith(".xls") || filePath.ToLower().EndsWith(".xlsx"))
					{
						if (System.IO.File.Exists(filePath))
						{
							this.tbxFilePath.Text = filePath;
							btnReadFile_Click(sender, e);
							break;
						}
					}
				}
			}
		}

		private void tbxFilePath_DragOver(object sender, DragEventArgs e)
		{
			// Only file drops get the Link effect; anything else gets None, which stops DragDrop
			// from being raised.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Link; else e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Read-only view of ok, so a caller can see whether the constructor accepted its argument
		/// and whether the last import completed.
		/// </summary>
		public bool OK { get => ok; }

		/// <summary>
		/// Shows a file dialog filtered to Excel files (the "All files" filter can still be
		/// chosen). On OK it reads the chosen file immediately. Errors from the dialog or the read
		/// are shown in a message box.
		/// </summary>
		private void btnFileChooser_Click(object sender, EventArgs e)
		{
			try
			{
				string file = string.Empty;
				using (var openFileDialog = new OpenFileDialog())
				{
					openFileDialog.Filter = "MS Excel files (*.xlsx;*.xls)|*.xlsx;*.xls|All files (*.*)|*.*";
					openFileDialog.FilterIndex = 1;
					openFileDialog.RestoreDirectory = true;


					// Without a valid configured folder, the dialog falls back to its default
					// starting folder.
					if (defFailuKatalogas != "" && Directory.Exists(defFailuKatalogas))
					{
						openFileDialog.InitialDirectory = defFailuKatalogas;
					}

					if (openFileDialog.ShowDialog() == DialogResult.OK)
					{
						file = openFileDialog.FileName;
						this.tbxFilePath.Text = file;
						btnReadFile_Click(sender, e);
					}
				}
			}
			catch (SystemException ex)
			{
				MessageBox.Show("Klaida: " + ex.Message, "Fendezo");
			}
		}

		/// <summary>
		/// Applies the first settings row for fendezoImpSarID to the fields and grid. When the
		/// query returns no rows, all defaults stay as declared and the grid flags use their false
		/// values. The TuriAntraste, Galima* and PerkeltiPoEilSk columns must hold text that
		/// bool.Parse and int.Parse accept.
		/// </summary>
		private void FillControls()
		{
			ta.Connection = new SqlConnection(connString);
			var dt = ta.GetData(fendezoImpSarID);
			if (dt.Rows.Count > 0)
			{
				defFailuKatalogas = dt.Rows[0]["DefFailuKatalogas"].ToString();
				impFailoKelias = dt.Rows[0]["ImpFailoKelias"].ToString();

				if (impFailoKelias != "")
				{
					tbxFilePath.Text = impFailoKelias;
				}


				sheetName = dt.Rows[0]["SheetName"].ToString();
				importRange = dt.Rows[0]["NuskaitymoRegionas"].ToString();
				hasFirstRowHeader = bool.Parse(dt.Rows[0]["TuriAntraste"].ToString());
				hasManualAdd = bool.Parse(dt.Rows[0]["GalimaPridetiEil"].ToString());
				hasEditing = bool.Parse(dt.Rows[0]["GalimaRedaguoti"].ToString());
				hasManualDelete = bool.Parse(dt.Rows[0]["GalimaIstrintiEil"].ToString());
				columnsNames = dt.Rows[0]["ColumnsNames"].ToString();
				insertByRowsCount = int.Parse(dt.Rows[0]["PerkeltiPoEilSk"].ToString());


				// A range such as "B2:D10" splits into the start cell "B2" and end cell "D10".
				string[] spl1 = importRange.Split(':');
				if (spl1.Length == 2)
				{
					string fCol = spl1[0];
					string tCol = spl1[1];
					// colNames must be empty here, because Dictionary.Add throws on a key that
					// already exists; FillControls runs once per Load.
					FillColNames();
					// Letters give the column and digits give the row: "B2" yields column 2 and
					// row 2.
					fromCol = GetColumnIndex(fCol);
					toCol = GetColumnIndex(tCol);
					fromRow = GetRowIndex(fCol);
					toRow = GetRowIndex(tCol);

				}

			}

			// Permission flags stay false when no settings row was found, which makes the grid
			// read-only and fixed in size.
			if (hasManualAdd)
			{
				dgvList.AllowUserToAddRows = true;
			}
			else
			{
				dgvList.AllowUserToAddRows = false;
			}


			if (hasEditing)
			{
				dgvList.ReadOnly = false;
			}
			else
			{
				dgvList.ReadOnly = true;
				// Rows are shaded grey as a visual cue that the data can't be edited.
				dgvList.RowsDefaultCellStyle.BackColor = Color.LightGray;
			}


			// Reads the preset file as soon as the settings are applied, so the grid is filled
			// when the control appears.
			if (impFailoKelias != "" && System.IO.File.Exists(impFailoKelias))
			{
				btnReadFile_Click(null, null);
			}

			if (hasManualDelete)
			{
				dgvList.AllowUserToDeleteRows = true;
			}
			else
			{
				dgvList.AllowUserToDeleteRows = false;
			}

			// Paste needs column names to build its table, so the button is shown only when names
			// are configured.
			if (columnsNames.Length > 0) btnPaste.Visible = true; else btnPaste.Visible = false;


		}

		/// <summary>
		/// Removes every digit and looks up the remaining letters: "AB12" becomes "AB" and then 28.
		/// Lowercase letters, unknown letters or columns beyond ZZ give 0.
		/// </summary>
		private int GetColumnIndex(string cellName)
		{
			int col = 0;

			string s1 = cellName.Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "").Replace("0", "").Trim();
			if (!colNames.TryGetValue(s1, out col)) col = 0;

			return col;
		}


		/// <summary>
		/// Removes the letter part and parses what remains: "AB12" leaves "12", which gives 12. A
		/// cell name without digits gives 0.
		/// </summary>
		private int GetRowIndex(string cellName)
		{
			int row = 0;

			string s1 = cellName.Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "").Replace("0", "").Trim();
			if (!int.TryParse(cellName.Trim().Replace(s1, ""), out row)) row = 0;

			return row;
		}


		/// <summary>
		/// Reads the file into a fresh DataTable and binds it to the grid. A missing file clears
		/// the stored types and formats and shows a message; any other SystemException is shown as
		/// a message.
		/// </summary>
		private void ImportExcel(string filePath)
		{
			try
			{
				if (File.Exists(filePath))
				{
					// Cleared before reading because TelerikReadExcel adds keys with
					// Dictionary.Add, which would throw on keys left from an earlier read.
					valTypes.Clear();
					valFormat.Clear();

					var dataTable = TelerikReadExcel(filePath, debug);

					// Unbinding first lets the rows and columns of a previous file or paste be
					// cleared before the new table is bound.
					dgvList.DataSource = null;
					dgvList.Rows.Clear();
					dgvList.Columns.Clear();


					dgvList.DataSource = dataTable;

					for (int i = 0; i < dataTable.Columns.Count; i++)
					{
						// Bound columns are named col0, col1 and so on; copying each caption into
						// HeaderText shows the header text or F-number instead.
						dgvList.Columns[i].HeaderText = dataTable.Columns[i].Caption;
					}
				}
				else
				{
					valTypes.Clear();
					valFormat.Clear();
					MessageBox.Show("Failas: " + filePath + " nerastas", "Fendezo");
				}
			}
			catch (SystemException ex)
			{
				MessageBox.Show("Klaida: " + ex.Message, "Fendezo");
			}
		}

		/// <summary>
		/// Picks a Telerik format provider by file extension, imports the workbook, and copies the
		/// configured range of sheetName into string columns. Columns are named "col" plus the
		/// 0-based sheet index and get a caption from row 0 or "F" plus the 1-based index. Range
		/// B..D gives col1..col3 with captions F2..F4. It also fills valTypes and valFormat as a
		/// side effect.
		/// </summary>
		public DataTable TelerikReadExcel(string filePath, bool debug)
		{
			DataTable dataTable = new DataTable();
			string path = filePath;
			string ext = Path.GetExtension(filePath);

			Telerik.Documents.Spreadsheet.Model.Workbook wb;
			Telerik.Documents.Spreadsheet.FormatProviders.IWorkbookFormatProvider ebookFormatProvider = null;

			if (ext.ToLower() == ".xls")
			{
				ebookFormatProvider = new XlsFormatProvider();
			}
			else if (ext.ToLower() == ".xlsx")
			{
				ebookFormatProvider = new XlsxFormatProvider();
			}
			else
			{
				// Any extension other than .xls/.xlsx shows a message and returns null instead of
				// a table.
				MessageBox.Show("Nerealizuotas importas iš failo su plėtiniu: " + ext, "Fendezo");
				return null;
			}

			// The file is opened for reading only, and may stay open for writing in another program.
			using (Stream input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				// The Telerik import gets a 5-minute time limit; the file is shared read/write so
				// another program can keep it open.
				wb = ebookFormatProvider.Import(input, new TimeSpan(0, 5, 0));
			}

			// A sheet name the workbook doesn't contain yields an empty table, and valTypes and
			// valFormat stay empty.
			if (wb.Worksheets[sheetName] != null)
			{
				Telerik.Documents.Spreadsheet.Model.Worksheet ws = wb.Worksheets[sheetName];


				for (int i = fromCol - 1; i <= toCol - 1; i++)
				{
					DataColumn dataColumn = null;
					string colName = "col" + i;

					// Reuses a column if it already exists, so each 0-based sheet index maps to
					// exactly one column.
					if (dataTable.Columns.Contains(colName))
					{
						dataColumn = dataTable.Columns[colName];
					}
					else
					{
						dataColumn = dataTable.Columns.Add(colName);
						dataColumn.ColumnName = colName;
					}

					if (hasFirstRowHeader)
					{
						// The caption always comes from sheet row index 0, whatever fromRow is,
						// and uses the cell's raw value text.
						dataColumn.Caption = ws.Cells[0, i].GetValue().Value.RawValue.ToString();
					}
					else
					{
						dataColumn.Caption = "F" + (i + 1);
					}
				}


				bool startField = false;
				bool startFormat = false;

				// Loops over the range rows as 0-based indexes; with a header, sheet row 0 is
				// skipped even when the range starts there.
				for (int i = fromRow - 1; i <= toRow - 1; i++)
				{
					if (hasFirstRowHeader && i == 0) { }
					else
					{


						bool hasValue = false;
						// BeginEdit and EndEdit wrap the filling of the row's cells before it is
						// added to the table.
						DataRow newRow = dataTable.NewRow();
						newRow.BeginEdit();
						for (int j = fromCol - 1; j <= toCol - 1; j++)
						{

							string colName = "col" + j;

							// Raw cell values are stored as text; only two date formats are
							// rewritten below.
							string cellValue = ws.Cells[i, j].GetValue().Value.RawValue.ToString();


							// Types are recorded from the first processed row only; startField
							// turns true after that row, so later rows never Add again.
							if (!startField) valTypes.Add(j, ws.Cells[i, j].GetValue().Value.ResultValueType.ToString());

							// So each column's type, and with it its format, is taken from its first
							// non-empty cell.
							bool typeEmpty = startField && valTypes[j] == "Empty";
							if (typeEmpty)
							{
								var testT = ws.Cells[i, j].GetValue().Value.ResultValueType.ToString();
								if (testT != "Empty") valTypes[j] = testT;
							}

							// The format key joins the format type and the format string with '|',
							// for example "DateTime|yyyy-mm-dd".
							if (!startFormat) valFormat.Add(j, ws.Cells[i, j].GetFormat().Value.FormatStringInfo.FormatType.ToString() + "|" + ws.Cells[i, j].GetFormat().Value.FormatString.ToString());
							// typeEmpty was computed before the type update above, so the format
							// is taken again in the same row that first gives the column a type.
							if (startFormat && typeEmpty)
							{
								var testT = ws.Cells[i, j].GetFormat().Value.FormatStringInfo.FormatType.ToString() + "|" + ws.Cells[i, j].GetFormat().Value.FormatString.ToString();
								if (testT != "Empty") valFormat[j] = testT;
							}



							// One non-empty cell is enough for the row to count as data.
							if (cellValue != "") hasValue = true;

							// Only columns whose recorded format type is DateTime go through date
							// handling; other formats keep the raw text.
							if (valFormat[j].StartsWith("DateTime|"))
							{

								var arr = valFormat[j].Split('|');
								string typF = "";
								bool convert = false;

								if (arr.Length == 2)
								{
									var maskType = arr[0].ToString();//not need in this case
									typF = arr[1].ToString();

								}
								else if (arr.Length == 1)
								{
									var maskType = arr[0].ToString();//not need in this case
								}


								Double d;
								// In .NET format strings lowercase mm means minutes, so these two
								// formats are rewritten with MM for the month. Other date formats
								// are not converted.
								if (typF == "yyyy-mm-dd") { convert = true; typF = "yyyy-MM-dd"; }
								else if (typF == "yyyy.mm.dd") { convert = true; typF = "yyyy.MM.dd"; }


								// A DateTime cell's raw value is a numeric OLE Automation date;
								// when it parses as a double, it is turned into a DateTime and
								// formatted as text.
								if (convert && Double.TryParse(cellValue, out d)) newRow[colName] = DateTime.FromOADate(d).ToString(typF);
								else newRow[colName] = cellValue;
							}
							else
							{
								newRow[colName] = cellValue;
							}

						}

						// Both flags turn true after the first processed row, whether or not that
						// row had any value.
						startField = true;
						startFormat = true;

						newRow.EndEdit();
						// The first row with every cell empty ends the read: it isn't added, and
						// later rows in the range aren't read at all.
						if (!hasValue) break;
						dataTable.Rows.Add(newRow);
					}
				}
			}
			return dataTable;
		}


		#region parts

		/// <summary>
		/// Fills the letter-to-number map in spreadsheet order, from A = 1 to ZZ = 702;
		/// three-letter columns are not included.
		/// </summary>
		private void FillColNames()
		{
			colNames.Add("A", 1);
			colNames.Add("B", 2);
			colNames.Add("C", 3);
			colNames.Add("D", 4);
			colNames.Add("E", 5);
			colNames.Add("F", 6);
			colNames.Add("G", 7);
			colNames.Add("H", 8);
			colNames.Add("I", 9);
			colNames.Add("J", 10);
			colNames.Add("K", 11);
			colNames.Add("L", 12);
			colNames.Add("M", 13);
			colNames.Add("N", 14);
			colNames.Add("O", 15);
			colNames.Add("P", 16);
			colNames.Add("Q", 17);
			colNames.Add("R", 18);
			colNames.Add("S", 19);
			colNames.Add("T", 20);
			colNames.Add("U", 21);
			colNames.Add("V", 22);
			colNames.Add("W", 23);
			colNames.Add("X", 24);
			colNames.Add("Y", 25);
			colNames.Add("Z", 26);
			colNames.Add("AA", 27);
			colNames.Add("AB", 28);
			colNames.Add("AC", 29);
			colNames.Add("AD", 30);
			colNames.Add("AE", 31);
			colNames.Add("AF", 32);
			colNames.Add("AG", 33);
			colNames.Add("AH", 34);
			colNames.Add("AI", 35);
			colNames.Add("AJ", 36);
			colNames.Add("AK", 37);
			colNames.Add("AL", 38);
			colNames.Add("AM", 39);
			colNames.Add("AN", 40);
			colNames.Add("AO", 41);
			colNames.Add("AP", 42);
			colNames.Add("AQ", 43);
			colNames.Add("AR", 44);
			colNames.Add("AS", 45);
			colNames.Add("AT", 46);
			colNames.Add("AU", 47);
			colNames.Add("AV", 48);
			colNames.Add("AW", 49);
			colNames.Add("AX", 50);
			colNames.Add("AY", 51);
			colNames.Add("AZ", 52);
			colNames.Add("BA", 53);
			colNames.Add("BB", 54);
			colNames.Add("BC", 55);
			colNames.Add("BD", 56);
			colNames.Add("BE", 57);
			colNames.Add("BF", 58);
			colNames.Add("BG", 59);
			colNames.Add("BH", 60);
			colNames.Add("BI", 61);
			colNames.Add("BJ", 62);
			colNames.Add("BK", 63);
			colNames.Add("BL", 64);
			colNames.Add("BM", 65);
			colNames.Add("BN", 66);
			colNames.Add("BO", 67);
			colNames.Add("BP", 68);
			colNames.Add("BQ", 69);
			colNames.Add("BR", 70);
			colNames.Add("BS", 71);
			colNames.Add("BT", 72);
			colNames.Add("BU", 73);
			colNames.Add("BV", 74);
			colNames.Add("BW", 75);
			colNames.Add("BX", 76);
			colNames.Add("BY", 77);
			colNames.Add("BZ", 78);
			colNames.Add("CA", 79);
			colNames.Add("CB", 80);
			colNames.Add("CC", 81);
			colNames.Add("CD", 82);
			colNames.Add("CE", 83);
			colNames.Add("CF", 84);
			colNames.Add("CG", 85);
			colNames.Add("CH", 86);
			colNames.Add("CI", 87);
			colNames.Add("CJ", 88);
			colNames.Add("CK", 89);
			colNames.Add("CL", 90);
			colNames.Add("CM", 91);
			colNames.Add("CN", 92);
			colNames.Add("CO", 93);
			colNames.Add("CP", 94);
			colNames.Add("CQ", 95);
			colNames.Add("CR", 96);
			colNames.Add("CS", 97);
			colNames.Add("CT", 98);
			colNames.Add("CU", 99);
			colNames.Add("CV", 100);
			colNames.Add("CW", 101);
			colNames.Add("CX", 102);
			colNames.Add("CY", 103);
			colNames.Add("CZ", 104);
			colNames.Add("DA", 105);
			colNames.Add("DB", 106);
			colNames.Add("DC", 107);
			colNames.Add("DD", 108);
			colNames.Add("DE", 109);
			colNames.Add("DF", 110);
			colNames.Add("DG", 111);
			colNames.Add("DH", 112);
			colNames.Add("DI", 113);
			colNames.Add("DJ", 114);
			colNames.Add("DK", 115);
			colNames.Add("DL", 116);
			colNames.Add("DM", 117);
			colNames.Add("DN", 118);
			colNames.Add("DO", 119);
			colNames.Add("DP", 120);
			colNames.Add("DQ", 121);
			colNames.Add("DR", 122);
			colNames.Add("DS", 123);
			colNames.Add("DT", 124);
			colNames.Add("DU", 125);
			colNames.Add("DV", 126);
			colNames.Add("DW", 127);
			colNames.Add("DX", 128);
			colNames.Add("DY", 129);
			colNames.Add("DZ", 130);
			colNames.Add("EA", 131);
			colNames.Add("EB", 132);
			colNames.Add("EC", 133);
			colNames.Add("ED", 134);
			colNames.Add("EE", 135);
			colNames.Add("EF", 136);
			colNames.Add("EG", 137);
			colNames.Add("EH", 138);
			colNames.Add("EI", 139);
			colNames.Add("EJ", 140);
			colNames.Add("EK", 141);
			colNames.Add("EL", 142);
			colNames.Add("EM", 143);
			colNames.Add("EN", 144);
			colNames.Add("EO", 145);
			colNames.Add("EP", 146);
			colNames.Add("EQ", 147);
			colNames.Add("ER", 148);
			colNames.Add("ES", 149);
			colNames.Add("ET", 150);
			colNames.Add("EU", 151);
			colNames.Add("EV", 152);
			colNames.Add("EW", 153);
			colNames.Add("EX", 154);
			colNames.Add("EY", 155);
			colNames.Add("EZ", 156);
			colNames.Add("FA", 157);
			colNames.Add("FB", 158);
			colNames.Add("FC", 159);
			colNames.Add("FD", 160);
			colNames.Add("FE", 161);
			colNames.Add("FF", 162);
			colNames.Add("FG", 163);
			colNames.Add("FH", 164);
			colNames.Add("FI", 165);
			colNames.Add("FJ", 166);
			colNames.Add("FK", 167);
			colNames.Add("FL", 168);
			colNames.Add("FM", 169);
			colNames.Add("FN", 170);
			colNames.Add("FO", 171);
			colNames.Add("FP", 172);
			colNames.Add("FQ", 173);
			colNames.Add("FR", 174);
			colNames.Add("FS", 175);
			colNames.Add("FT", 176);
			colNames.Add("FU", 177);
			colNames.Add("FV", 178);
			colNames.Add("FW", 179);
			colNames.Add("FX", 180);
			colNames.Add("FY", 181);
			colNames.Add("FZ", 182);
			colNames.Add("GA", 183);
			colNames.Add("GB", 184);
			colNames.Add("GC", 185);
			colNames.Add("GD", 186);
			colNames.Add("GE", 187);
			colNames.Add("GF", 188);
			colNames.Add("GG", 189);
			colNames.Add("GH", 190);
			colNames.Add("GI", 191);
			colNames.Add("GJ", 192);
			colNames.Add("GK", 193);
			colNames.Add("GL", 194);
			colNames.Add("GM", 195);
			colNames.Add("GN", 196);
			colNames.Add("GO", 197);
			colNames.Add("GP", 198);
			colNames.Add("GQ", 199);
			colNames.Add("GR", 200);
			colNames.Add("GS", 201);
			colNames.Add("GT", 202);
			colNames.Add("GU", 203);
			colNames.Add("GV", 204);
			colNames.Add("GW", 205);
			colNames.Add("GX", 206);
			colNames.Add("GY", 207);
			colNames.Add("GZ", 208);
			colNames.Add("HA", 209);
			colNames.Add("HB", 210);
			colNames.Add("HC", 211);
			colNames.Add("HD", 212);
			colNames.Add("HE", 213);
			colNames.Add("HF", 214);
			colNames.Add("HG", 215);
			colNames.Add("HH", 216);
			colNames.Add("HI", 217);
			colNames.Add("HJ", 218);
			colNames.Add("HK", 219);
			colNames.Add("HL", 220);
			colNames.Add("HM", 221);
			colNames.Add("HN", 222);
			colNames.Add("HO", 223);
			colNames.Add("HP", 224);
			colNames.Add("HQ", 225);
			colNames.Add("HR", 226);
			colNames.Add("HS", 227);
			colNames.Add("HT", 228);
			colNames.Add("HU", 229);
			colNames.Add("HV", 230);
			colNames.Add("HW", 231);
			colNames.Add("HX", 232);
			colNames.Add("HY", 233);
			colNames.Add("HZ", 234);
			colNames.Add("IA", 235);
			colNames.Add("IB", 236);
			colNames.Add("IC", 237);
			colNames.Add("ID", 238);
			colNames.Add("IE", 239);
			colNames.Add("IF", 240);
			colNames.Add("IG", 241);
			colNames.Add("IH", 242);
			colNames.Add("II", 243);
			colNames.Add("IJ", 244);
			colNames.Add("IK", 245);
			colNames.Add("IL", 246);
			colNames.Add("IM", 247);
			colNames.Add("IN", 248);
			colNames.Add("IO", 249);
			colNames.Add("IP", 250);
			colNames.Add("IQ", 251);
			colNames.Add("IR", 252);
			colNames.Add("IS", 253);
			colNames.Add("IT", 254);
			colNames.Add("IU", 255);
			colNames.Add("IV", 256);
			colNames.Add("IW", 257);
			colNames.Add("IX", 258);
			colNames.Add("IY", 259);
			colNames.Add("IZ", 260);
			colNames.Add("JA", 261);
			colNames.Add("JB", 262);
			colNames.Add("JC", 263);
			colNames.Add("JD", 264);
			colNames.Add("JE", 265);
			colNames.Add("JF", 266);
			colNames.Add("JG", 267);
			colNames.Add("JH", 268);
			colNames.Add("JI", 269);
			colNames.Add("JJ", 270);
			colNames.Add("JK", 271);
			colNames.Add("JL", 272);
			colNames.Add("JM", 273);
			colNames.Add("JN", 274);
			colNames.Add("JO", 275);
			colNames.Add("JP", 276);
			colNames.Add("JQ", 277);
			colNames.Add("JR", 278);
			colNames.Add("JS", 279);
			colNames.Add("JT", 280);
			colNames.Add("JU", 281);
			colNames.Add("JV", 282);
			colNames.Add("JW", 283);
			colNames.Add("JX", 284);
			colNames.Add("JY", 285);
			colNames.Add("JZ", 286);
			colNames.Add("KA", 287);
			colNames.Add("KB", 288);
			colNames.Add("KC", 289);
			colNames.Add("KD", 290);
			colNames.Add("KE", 291);
			colNames.Add("KF", 292);
			colNames.Add("KG", 293);
			colNames.Add("KH", 294);
			colNames.Add("KI", 295);
			colNames.Add("KJ", 296);
			colNames.Add("KK", 297);
			colNames.Add("KL", 298);
			colNames.Add("KM", 299);
			colNames.Add("KN", 300);
			colNames.Add("KO", 301);
			colNames.Add("KP", 302);
			colNames.Add("KQ", 303);
			colNames.Add("KR", 304);
			colNames.Add("KS", 305);
			colNames.Add("KT", 306);
			colNames.Add("KU", 307);
			colNames.Add("KV", 308);
			colNames.Add("KW", 309);
			colNames.Add("KX", 310);
			colNames.Add("KY", 311);
			colNames.Add("KZ", 312);
			colNames.Add("LA", 313);
			colNames.Add("LB", 314);
			colNames.Add("LC", 315);
			colNames.Add("LD", 316);
			colNames.Add("LE", 317);
			colNames.Add("LF", 318);
			colNames.Add("LG", 319);
			colNames.Add("LH", 320);
			colNames.Add("LI", 321);
			colNames.Add("LJ", 322);
			colNames.Add("LK", 323);
			colNames.Add("LL", 324);
			colNames.Add("LM", 325);
			colNames.Add("LN", 326);
			colNames.Add("LO", 327);
			colNames.Add("LP", 328);
			colNames.Add("LQ", 329);
			colNames.Add("LR", 330);
			colNames.Add("LS", 331);
			colNames.Add("LT", 332);
			colNames.Add("LU", 333);
			colNames.Add("LV", 334);
			colNames.Add("LW", 335);
			colNames.Add("LX", 336);
			colNames.Add("LY", 337);
			colNames.Add("LZ", 338);
			colNames.Add("MA", 339);
			colNames.Add("MB", 340);
			colNames.Add("MC", 341);
			colNames.Add("MD", 342);
			colNames.Add("ME", 343);
			colNames.Add("MF", 344);
			colNames.Add("MG", 345);
			colNames.Add("MH", 346);
			colNames.Add("MI", 347);
			colNames.Add("MJ", 348);
			colNames.Add("MK", 349);
			colNames.Add("ML", 350);
			colNames.Add("MM", 351);
			colNames.Add("MN", 352);
			colNames.Add("MO", 353);
			colNames.Add("MP", 354);
			colNames.Add("MQ", 355);
			colNames.Add("MR", 356);
			colNames.Add("MS", 357);
			colNames.Add("MT", 358);
			colNames.Add("MU", 359);
			colNames.Add("MV", 360);
			colNames.Add("MW", 361);
			colNames.Add("MX", 362);
			colNames.Add("MY", 363);
			colNames.Add("MZ", 364);
			colNames.Add("NA", 365);
			colNames.Add("NB", 366);
			colNames.Add("NC", 367);
			colNames.Add("ND", 368);
			colNames.Add("NE", 369);
			colNames.Add("NF", 370);
			colNames.Add("NG", 371);
			colNames.Add("NH", 372);
			colNames.Add("NI", 373);
			colNames.Add("NJ", 374);
			colNames.Add("NK", 375);
			colNames.Add("NL", 376);
			colNames.Add("NM", 377);
			colNames.Add("NN", 378);
			colNames.Add("NO", 379);
			colNames.Add("NP", 380);
			colNames.Add("NQ", 381);
			colNames.Add("NR", 382);
			colNames.Add("NS", 383);
			colNames.Add("NT", 384);
			colNames.Add("NU", 385);
			colNames.Add("NV", 386);
			colNames.Add("NW", 387);
			colNames.Add("NX", 388);
			colNames.Add("NY", 389);
			colNames.Add("NZ", 390);
			colNames.Add("OA", 391);
			colNames.Add("OB", 392);
			colNames.Add("OC", 393);
			colNames.Add("OD", 394);
			colNames.Add("OE", 395);
			colNames.Add("OF", 396);
			colNames.Add("OG", 397);
			colNames.Add("OH", 398);
			colNames.Add("OI", 399);
			colNames.Add("OJ", 400);
			colNames.Add("OK", 401);
			colNames.Add("OL", 402);
			colNames.Add("OM", 403);
			colNames.Add("ON", 404);
			colNames.Add("OO", 405);
			colNames.Add("OP", 406);
			colNames.Add("OQ", 407);
			colNames.Add("OR", 408);
			colNames.Add("OS", 409);
			colNames.Add("OT", 410);
			colNames.Add("OU", 411);
			colNames.Add("OV", 412);
			colNames.Add("OW", 413);
			colNames.Add("OX", 414);
			colNames.Add("OY", 415);
			colNames.Add("OZ", 416);
			colNames.Add("PA", 417);
			colNames.Add("PB", 418);
			colNames.Add("PC", 419);
			colNames.Add("PD", 420);
			colNames.Add("PE", 421);
			colNames.Add("PF", 422);
			colNames.Add("PG", 423);
			colNames.Add("PH", 424);
			colNames.Add("PI", 425);
			colNames.Add("PJ", 426);
			colNames.Add("PK", 427);
			colNames.Add("PL", 428);
			colNames.Add("PM", 429);
			colNames.Add("PN", 430);
			colNames.Add("PO", 431);
			colNames.Add("PP", 432);
			colNames.Add("PQ", 433);
			colNames.Add("PR", 434);
			colNames.Add("PS", 435);
			colNames.Add("PT", 436);
			colNames.Add("PU", 437);
			colNames.Add("PV", 438);
			colNames.Add("PW", 439);
			colNames.Add("PX", 440);
			colNames.Add("PY", 441);
			colNames.Add("PZ", 442);
			colNames.Add("QA", 443);
			colNames.Add("QB", 444);
			colNames.Add("QC", 445);
			colNames.Add("QD", 446);
			colNames.Add("QE", 447);
			colNames.Add("QF", 448);
			colNames.Add("QG", 449);
			colNames.Add("QH", 450);
			colNames.Add("QI", 451);
			colNames.Add("QJ", 452);
			colNames.Add("QK", 453);
			colNames.Add("QL", 454);
			colNames.Add("QM", 455);
			colNames.Add("QN", 456);
			colNames.Add("QO", 457);
			colNames.Add("QP", 458);
			colNames.Add("QQ", 459);
			colNames.Add("QR", 460);
			colNames.Add("QS", 461);
			colNames.Add("QT", 462);
			colNames.Add("QU", 463);
			colNames.Add("QV", 464);
			colNames.Add("QW", 465);
			colNames.Add("QX", 466);
			colNames.Add("QY", 467);
			colNames.Add("QZ", 468);
			colNames.Add("RA", 469);
			colNames.Add("RB", 470);
			colNames.Add("RC", 471);
			colNames.Add("RD", 472);
			colNames.Add("RE", 473);
			colNames.Add("RF", 474);
			colNames.Add("RG", 475);
			colNames.Add("RH", 476);
			colNames.Add("RI", 477);
			colNames.Add("RJ", 478);
			colNames.Add("RK", 479);
			colNames.Add("RL", 480);
			colNames.Add("RM", 481);
			colNames.Add("RN", 482);
			colNames.Add("RO", 483);
			colNames.Add("RP", 484);
			colNames.Add("RQ", 485);
			colNames.Add("RR", 486);
			colNames.Add("RS", 487);
			colNames.Add("RT", 488);
			colNames.Add("RU", 489);
			colNames.Add("RV", 490);
			colNames.Add("RW", 491);
			colNames.Add("RX", 492);
			colNames.Add("RY", 493);
			colNames.Add("RZ", 494);
			colNames.Add("SA", 495);
			colNames.Add("SB", 496);
			colNames.Add("SC", 497);
			colNames.Add("SD", 498);
			colNames.Add("SE", 499);
			colNames.Add("SF", 500);
			colNames.Add("SG", 501);
			colNames.Add("SH", 502);
			colNames.Add("SI", 503);
			colNames.Add("SJ", 504);
			colNames.Add("SK", 505);
			colNames.Add("SL", 506);
			colNames.Add("SM", 507);
			colNames.Add("SN", 508);
			colNames.Add("SO", 509);
			colNames.Add("SP", 510);
			colNames.Add("SQ", 511);
			colNames.Add("SR", 512);
			colNames.Add("SS", 513);
			colNames.Add("ST", 514);
			colNames.Add("SU", 515);
			colNames.Add("SV", 516);
			colNames.Add("SW", 517);
			colNames.Add("SX", 518);
			colNames.Add("SY", 519);
			colNames.Add("SZ", 520);
			colNames.Add("TA", 521);
			colNames.Add("TB", 522);
			colNames.Add("TC", 523);
			colNames.Add("TD", 524);
			colNames.Add("TE", 525);
			colNames.Add("TF", 526);
			colNames.Add("TG", 527);
			colNames.Add("TH", 528);
			colNames.Add("TI", 529);
			colNames.Add("TJ", 530);
			colNames.Add("TK", 531);
			colNames.Add("TL", 532);
			colNames.Add("TM", 533);
			colNames.Add("TN", 534);
			colNames.Add("TO", 535);
			colNames.Add("TP", 536);
			colNames.Add("TQ", 537);
			colNames.Add("TR", 538);
			colNames.Add("TS", 539);
			colNames.Add("TT", 540);
			colNames.Add("TU", 541);
			colNames.Add("TV", 542);
			colNames.Add("TW", 543);
			colNames.Add("TX", 544);
			colNames.Add("TY", 545);
			colNames.Add("TZ", 546);
			colNames.Add("UA", 547);
			colNames.Add("UB", 548);
			colNames.Add("UC", 549);
			colNames.Add("UD", 550);
			colNames.Add("UE", 551);
			colNames.Add("UF", 552);
			colNames.Add("UG", 553);
			colNames.Add("UH", 554);
			colNames.Add("UI", 555);
			colNames.Add("UJ", 556);
			colNames.Add("UK", 557);
			colNames.Add("UL", 558);
			colNames.Add("UM", 559);
			colNames.Add("UN", 560);
			colNames.Add("UO", 561);
			colNames.Add("UP", 562);
			colNames.Add("UQ", 563);
			colNames.Add("UR", 564);
			colNames.Add("US", 565);
			colNames.Add("UT", 566);
			colNames.Add("UU", 567);
			colNames.Add("UV", 568);
			colNames.Add("UW", 569);
			colNames.Add("UX", 570);
			colNames.Add("UY", 571);
			colNames.Add("UZ", 572);
			colNames.Add("VA", 573);
			colNames.Add("VB", 574);
			colNames.Add("VC", 575);
			colNames.Add("VD", 576);
			colNames.Add("VE", 577);
			colNames.Add("VF", 578);
			colNames.Add("VG", 579);
			colNames.Add("VH", 580);
			colNames.Add("VI", 581);
			colNames.Add("VJ", 582);
			colNames.Add("VK", 583);
			colNames.Add("VL", 584);
			colNames.Add("VM", 585);
			colNames.Add("VN", 586);
			colNames.Add("VO", 587);
			colNames.Add("VP", 588);
			colNames.Add("VQ", 589);
			colNames.Add("VR", 590);
			colNames.Add("VS", 591);
			colNames.Add("VT", 592);
			colNames.Add("VU", 593);
			colNames.Add("VV", 594);
			colNames.Add("VW", 595);
			colNames.Add("VX", 596);
			colNames.Add("VY", 597);
			colNames.Add("VZ", 598);
			colNames.Add("WA", 599);
			colNames.Add("WB", 600);
			colNames.Add("WC", 601);
			colNames.Add("WD", 602);
			colNames.Add("WE", 603);
			colNames.Add("WF", 604);
			colNames.Add("WG", 605);
			colNames.Add("WH", 606);
			colNames.Add("WI", 607);
			colNames.Add("WJ", 608);
			colNames.Add("WK", 609);
			colNames.Add("WL", 610);
			colNames.Add("WM", 611);
			colNames.Add("WN", 612);
			colNames.Add("WO", 613);
			colNames.Add("WP", 614);
			colNames.Add("WQ", 615);
			colNames.Add("WR", 616);
			colNames.Add("WS", 617);
			colNames.Add("WT", 618);
			colNames.Add("WU", 619);
			colNames.Add("WV", 620);
			colNames.Add("WW", 621);
			colNames.Add("WX", 622);
			colNames.Add("WY", 623);
			colNames.Add("WZ", 624);
			colNames.Add("XA", 625);
			colNames.Add("XB", 626);
			colNames.Add("XC", 627);
			colNames.Add("XD", 628);
			colNames.Add("XE", 629);
			colNames.Add("XF", 630);
			colNames.Add("XG", 631);
			colNames.Add("XH", 632);
			colNames.Add("XI", 633);
			colNames.Add("XJ", 634);
			colNames.Add("XK", 635);
			colNames.Add("XL", 636);
			colNames.Add("XM", 637);
			colNames.Add("XN", 638);
			colNames.Add("XO", 639);
			colNames.Add("XP", 640);
			colNames.Add("XQ", 641);
			colNames.Add("XR", 642);
			colNames.Add("XS", 643);
			colNames.Add("XT", 644);
			colNames.Add("XU", 645);
			colNames.Add("XV", 646);
			colNames.Add("XW", 647);
			colNames.Add("XX", 648);
			colNames.Add("XY", 649);
			colNames.Add("XZ", 650);
			colNames.Add("YA", 651);
			colNames.Add("YB", 652);
			colNames.Add("YC", 653);
			colNames.Add("YD", 654);
			colNames.Add("YE", 655);
			colNames.Add("YF", 656);
			colNames.Add("YG", 657);
			colNames.Add("YH", 658);
			colNames.Add("YI", 659);
			colNames.Add("YJ", 660);
			colNames.Add("YK", 661);
			colNames.Add("YL", 662);
			colNames.Add("YM", 663);
			colNames.Add("YN", 664);
			colNames.Add("YO", 665);
			colNames.Add("YP", 666);
			colNames.Add("YQ", 667);
			colNames.Add("YR", 668);
			colNames.Add("YS", 669);
			colNames.Add("YT", 670);
			colNames.Add("YU", 671);
			colNames.Add("YV", 672);
			colNames.Add("YW", 673);
			colNames.Add("YX", 674);
			colNames.Add("YY", 675);
			colNames.Add("YZ", 676);
			colNames.Add("ZA", 677);
			colNames.Add("ZB", 678);
			colNames.Add("ZC", 679);
			colNames.Add("ZD", 680);
			colNames.Add("ZE", 681);
			colNames.Add("ZF", 682);
			colNames.Add("ZG", 683);
			colNames.Add("ZH", 684);
			colNames.Add("ZI", 685);
			colNames.Add("ZJ", 686);
			colNames.Add("ZK", 687);
			colNames.Add("ZL", 688);
			colNames.Add("ZM", 689);
			colNames.Add("ZN", 690);
			colNames.Add("ZO", 691);
			colNames.Add("ZP", 692);
			colNames.Add("ZQ", 693);
			colNames.Add("ZR", 694);
			colNames.Add("ZS", 695);
			colNames.Add("ZT", 696);
			colNames.Add("ZU", 697);
			colNames.Add("ZV", 698);
			colNames.Add("ZW", 699);
			colNames.Add("ZX", 700);
			colNames.Add("ZY", 701);
			colNames.Add("ZZ", 702);
		}

		#endregion


		/// <summary>
		/// Builds a string-only table from clipboard text, with one column per name in
		/// columnsNames. The grid and both dictionaries are cleared first, so a later import writes
		/// only the caption row (EilNr -1) as metadata. Since no Caption is set, the captions are
		/// the configured names.
		/// </summary>
		private void btnPaste_Click(object sender, EventArgs e)
		{
			dgvList.DataSource = null;
			dgvList.Rows.Clear();
			valTypes.Clear();
			valFormat.Clear();

			DataTable dt = new DataTable();

			// Names must be distinct, since DataColumnCollection.Add throws on a duplicate column
			// name. This local array hides the colNames field inside this method.
			string[] colNames = columnsNames.Split(';');

			foreach (string colName in colNames)
			{
				dt.Columns.Add(colName, typeof(string));
			}

			// Clipboard lines end in "\r\n"; removing "\n" and splitting on '\r' gives one entry
			// per line. The empty entry after the final line break is skipped below.
			string txt = Clipboard.GetText().Replace("\n", "");

			string[] rows = txt.Split('\r');

			int cc = 0;
			foreach (string line in rows)
			{
				if (line != "")
				{
					string[] cells = line.Split('\t');
					// A line with more tab-separated cells than configured columns stops the
					// paste; the grid is left unbound, so nothing pasted is shown.
					if (dt.Columns.Count < cells.Length)
					{
						MessageBox.Show("Bandote įklijuoti per daug stulpelių. Galima įklijuoti tik " + dt.Columns.Count + " stulpelius: " + columnsNames.Replace(";", ", "), "Fendezo");
						return;
					}
					// A line with fewer cells fills the leading columns only; the rest stay null
					// and are sent as SQL null on import.
					dt.Rows.Add(cells);
				}
				cc++;
			}

			// Binding happens only after every line has passed the column check.
			dgvList.DataSource = dt;

		}
	}
}
