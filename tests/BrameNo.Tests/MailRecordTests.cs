/*
 * Tests tools 5 and 3 of BrameNo.exe, which send a dbo.MailSendSar record through a local SMTP
 * server and write the outcome back into that record. The program is started with the tool number,
 * a key, a version, the connection string and the record ID.
 */
using System.Diagnostics;
using Xunit;

namespace BrameNo.Tests
{
    /// <summary>Tools 3 and 5: the e-mail records held in the ERP's database.</summary>
    public class MailRecordTests
    {
        /// <summary>
        /// BCC is always empty; the parameters are ID, recipients, CC, subject, message, attachment
        /// path and priority.
        /// </summary>
        private const string Insert = "INSERT INTO dbo.MailSendSar (MailSendSarID, Recipients, CC, BCC, Subject, Message, AttachPath, Priority) VALUES (@p0, @p1, @p2, '', @p3, @p4, @p5, @p6)";
        private const string Result = "SELECT IsSent, IsError, ErrMessage, SentFromEmail, SentFromHostname, SentUsingPort, SentDate, Subject FROM dbo.MailSendSar WHERE MailSendSarID = @p0";

        [Fact]
        public void Tool5SendsTheRecordAndRecordsEachResult()
        {
            using (SmtpServer smtp = new SmtpServer())
            using (SqlServerStandIn db = new SqlServerStandIn())
            {
                BrameNoProgram.WriteSmtpSettings(smtp.Port, "erp@example.com");
                db.Execute(Insert, 1, "to@example.com", "cc@example.com", "Invoice 1", "See the invoice.", "", "HIGH");
                db.Execute(Insert, 2, "to@example.com", "", "Invoice 2", "Missing file.", "/nonexistent/invoice.pdf", "NORMAL");

                Assert.Equal(0, BrameNoProgram.Run("5", "LAUNCH_PASSPHRASE_PLACEHOLDER", "4.0.0", db.ConnectionString, "1"));
                // Both runs end with 0, even the second, whose send fails on its missing
                // attachment; the failure shows only in the record.
                Assert.Equal(0, BrameNoProgram.Run("5", "LAUNCH_PASSPHRASE_PLACEHOLDER", "4.0.0", db.ConnectionString, "2"));

                string message = Assert.Single(smtp.Messages);
                Assert.Contains("Subject: Invoice 1", message);
                Assert.Contains("X-RcptTo: to@example.com, cc@example.com", message);
                object[] sent = db.Query(Result, 1).Single();
                // The host and port recorded are those of the settings file, ErrMessage reads OK
                // on success, and SentDate must lie within five minutes of the local clock.
                Assert.Equal(new object[] { true, false, "OK", "erp@example.com", "127.0.0.1", smtp.Port }, sent.Take(6));
                Assert.True((DateTime.Now - (DateTime)sent[6]).TotalMinutes < 5);
                object[] failed = db.Query(Result, 2).Single();
                Assert.Equal(new object[] { false, true }, failed.Take(2));
                Assert.Contains("/nonexistent/invoice.pdf", (string)failed[2]);
            }
        }

        [Fact]
        public void Tool3StoresTheEditsSendsAndRecordsTheResult()
        {
            using (SmtpServer smtp = new SmtpServer())
            using (SqlServerStandIn db = new SqlServerStandIn())
            {
                BrameNoProgram.WriteSmtpSettings(smtp.Port, "erp@example.com");
                // Large enough that the send still runs when a second click on Send comes.
                string attachment = Path.GetTempFileName();
                File.WriteAllBytes(attachment, new byte[20 * 1024 * 1024]);
                db.Execute(Insert, 7, "to@example.com", "", "Order 7", "Order body", attachment, "NORMAL");

                using (Process program = BrameNoProgram.Start("3", BrameNoProgram.Key, "4.0.0", db.ConnectionString, "7"))
                {
                    string window = Screen.WaitWindow("Fendezo el. laiško siuntimas");
                    Screen.ReplaceText(window, 250, 245, "Order 7 edited");
                    // Send is clicked twice. The 20 MiB attachment keeps the first send running
                    // when the second click comes, and the single message at the end shows the
                    // second click sent nothing more.
                    Screen.Click(window, 258, 574);
                    Screen.Click(window, 258, 574);
                    // Waits up to 10 seconds (100 polls of 100 ms) for IsSent to become true.
                    for (int i = 0; i < 100 && !Equals(db.Query(Result, 7).Single()[0], true); i++) Thread.Sleep(100);

                    object[] row = db.Query(Result, 7).Single();
                    Assert.Equal(new object[] { true, false, "OK", "erp@example.com" }, row.Take(4));
                    // The Subject column holds the edited text, so edits made in the window are
                    // written back to the record.
                    Assert.Equal("Order 7 edited", row[7]);

                    Screen.Click(window, 420, 574);
                    // Closing the window gives the cancel code even after a successful send.
                    Assert.Equal(BrameNoProgram.Cancelled, BrameNoProgram.ExitCode(program));
                }
                Assert.Contains("Subject: Order 7 edited", Assert.Single(smtp.Messages));

                using (Process program = BrameNoProgram.Start("3", BrameNoProgram.Key, "4.0.0", db.ConnectionString, "8"))
                {
                    // No record 8 was inserted here: a message box appears and the program ends
                    // with 13.
                    Screen.AnswerMessageBox("Fendezo el. laiško siuntimas");
                    Assert.Equal(13, BrameNoProgram.ExitCode(program));
                }
            }
        }
    }
}
