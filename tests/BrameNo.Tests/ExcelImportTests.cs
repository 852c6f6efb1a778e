using System.Diagnostics;
using Xunit;

namespace BrameNo.Tests
{
    /// <summary>Tool 7: an Excel sheet imported into dbo.FendezoImpSarR.</summary>
    public class ExcelImportTests
    {
        private const string Settings = "INSERT INTO dbo.FendezoImpSar (FendezoImpSarID, ImpFailoKelias, SheetName, NuskaitymoRegionas, TuriAntraste, PerkeltiPoEilSk) VALUES (@p0, @p1, 'Duomenys', @p2, 1, 2)";
        private const string Outcome = "SELECT ImportErrCode, ImportMessage, ImportFilePath FROM dbo.FendezoImpSar WHERE FendezoImpSarID = @p0";
        private const string Rows = "SELECT EilNr, F1, F2, F3 FROM dbo.FendezoImpSarR WHERE FendezoImpSarID = @p0 ORDER BY EilNr";

        [Fact]
        public void Tool7ImportsTheSheetInBatchesAndRecordsAFailingInsert()
        {
            string file = Path.Combine(Path.GetTempPath(), "brameno-import-" + Guid.NewGuid().ToString("N") + ".xlsx");
            XlsxFile.Write(file, "Duomenys", new[]
            {
                new object[] { "Prekė", "Kiekis", "Data" },
                // The date column's type and format come from its first non-empty cell.
                new object[] { "Obuoliai", 12.5 },
                new object[] { "O'Brien", 3.0, new DateTime(2024, 2, 1) },
                new object[] { "Kriaušės", 7.0, new DateTime(2024, 2, 2) },
                new object[0],
                new object[] { "After the blank row", 1.0, new DateTime(2024, 2, 3) },
            });
            using (SqlServerStandIn db = new SqlServerStandIn())
            {
                db.Execute(Settings, 5, file, "A1:C10");
                // The 53 columns of A:BA are more than dbo.FendezoImpSarR holds, so the insert fails.
                db.Execute(Settings, 6, file, "A1:BA10");

                // The arguments are tool number, key, version, connection string and settings ID.
                // The click at (258, 574) starts the import, and a successful import ends the
                // program with 0.
                using (Process program = BrameNoProgram.Start("7", BrameNoProgram.Key, "4.0.0", db.ConnectionString, "5"))
                {
                    Screen.Click(Screen.WaitWindow("Importas iš MS Excel"), 258, 574);
                    Assert.Equal(0, BrameNoProgram.ExitCode(program));
                }

                Assert.Equal(new object[] { 0, "Suimportuota", file }, db.Query(Outcome, 5).Single());
                List<object[]> rows = db.Query(Rows, 5);
                // Row -3 pairs format type with format string for each column, and row -2 gives
                // the value types. The date column reads Number there because its cells hold a
                // serial number in a DateTime format.
                Assert.Equal(new object[] { -3, "General|General", "General|General", "DateTime|yyyy-mm-dd" }, rows[0]);
                Assert.Equal(new object[] { -2, "Text", "Number", "Number" }, rows[1]);
                Assert.Equal(new object[] { -1, "Prekė", "Kiekis", "Data" }, rows[2]);
                // Numbers come back as invariant text (12.5, and 3 with no decimals), an empty
                // cell as NULL and a date as yyyy-mm-dd, and the apostrophe in O'Brien is kept.
                Assert.Equal(new object[] { 1, "Obuoliai", "12.5", DBNull.Value }, rows[3]);
                Assert.Equal(new object[] { 2, "O'Brien", "3", "2024-02-01" }, rows[4]);
                Assert.Equal(new object[] { 3, "Kriaušės", "7", "2024-02-02" }, rows[5]);
                // The empty sixth row of the sheet ends the data, so the row after it is not
                // imported even though it lies inside A1:C10.
                Assert.Equal(6, rows.Count);

                using (Process program = BrameNoProgram.Start("7", BrameNoProgram.Key, "4.0.0", db.ConnectionString, "6"))
                {
                    string window = Screen.WaitWindow("Importas iš MS Excel");
                    Screen.Click(window, 258, 574);
                    // Once the message box of the failed insert is answered, the outcome holds
                    // code 101 and a message naming F51. The window stays open until (420, 574)
                    // closes it with the cancel code.
                    Screen.AnswerMessageBox("Fendezo", 1);
                    object[] outcome = db.Query(Outcome, 6).Single();
                    Assert.Equal(101, outcome[0]);
                    Assert.Contains("F51", (string)outcome[1]);
                    Screen.Click(window, 420, 574);
                    Assert.Equal(BrameNoProgram.Cancelled, BrameNoProgram.ExitCode(program));
                }
                // No row of import 6 is left in dbo.FendezoImpSarR.
                Assert.Empty(db.Query(Rows, 6));
            }
        }
        [Fact]
        public void Tool7ImportsRowsPastedIntoTheConfiguredColumns()
        {
            // The one-column file read at the start gives no types to the two pasted columns.
            string file = Path.Combine(Path.GetTempPath(), "brameno-import-" + Guid.NewGuid().ToString("N") + ".xlsx");
            XlsxFile.Write(file, "Sheet1", new[] { new object[] { "Failas" } });
            using (SqlServerStandIn db = new SqlServerStandIn())
            {
                db.Execute("INSERT INTO dbo.FendezoImpSar (FendezoImpSarID, ColumnsNames, ImpFailoKelias) VALUES (@p0, @p1, @p2)", 9, "Kodas;Pavadinimas", file);
                using (Process clipboard = Process.Start(new ProcessStartInfo("xclip", "-selection clipboard") { UseShellExecute = false, RedirectStandardInput = true }))
                {
                    // Two tab-separated rows go on the clipboard through xclip, the second with
                    // only one field.
                    clipboard.StandardInput.Write("K1\tPirmas\r\nK2\r\n");
                    clipboard.StandardInput.Close();
                    clipboard.WaitForExit();
                }

                using (Process program = BrameNoProgram.Start("7", BrameNoProgram.Key, "4.0.0", db.ConnectionString, "9"))
                {
                    string window = Screen.WaitWindow("Importas iš MS Excel");
                    Screen.Click(window, 60, 90);
                    Screen.Click(window, 258, 574);
                    Assert.Equal(0, BrameNoProgram.ExitCode(program));
                }

                List<object[]> rows = db.Query(Rows, 9);
                // The headings come from ColumnsNames split at ';' and no -3 or -2 rows are
                // written. Both the missing field of K2 and the third column are NULL.
                Assert.Equal(new object[] { -1, "Kodas", "Pavadinimas", DBNull.Value }, rows[0]);
                Assert.Equal(new object[] { 1, "K1", "Pirmas", DBNull.Value }, rows[1]);
                Assert.Equal(new object[] { 2, "K2", DBNull.Value, DBNull.Value }, rows[2]);
                Assert.Equal(3, rows.Count);
            }
        }
    }
}
