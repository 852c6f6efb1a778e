using System.Diagnostics;
using Xunit;

namespace BrameNo.Tests
{
    /// <summary>The start's own rules, and tools 4 and 8.</summary>
    public class StartTests
    {
        [Fact]
        public void ArgumentsToolAndLaunchKeyAreChecked()
        {
            using (Process program = BrameNoProgram.Start("2", BrameNoProgram.Key))
            {
                Screen.AnswerMessageBox("Fendezo - papildomos funckijos", 1);
                Assert.Equal(160, BrameNoProgram.ExitCode(program));
            }
            Assert.Equal(87, BrameNoProgram.Run("9", BrameNoProgram.Key, "4.0.0"));
            Assert.Equal(87, BrameNoProgram.Run());
            using (SmtpServer smtp = new SmtpServer())
            {
                BrameNoProgram.WriteSmtpSettings(smtp.Port, "sender@example.com");
                Assert.Equal(87, BrameNoProgram.Run("6", "WRONG", "", "to@example.com", "", "", "Subject", "Body", "", "", "", "", "", ""));
                Assert.Empty(smtp.Messages);
            }
        }

        [Fact]
        public void Tool4OpensTheUrlAndEndsWith0EvenWithAWrongKey()
        {
            Assert.Equal(0, BrameNoProgram.Run("4", "LAUNCH_PASSPHRASE_PLACEHOLDER", "4.0.0", "https://example.com/page?id=1"));
            Assert.Equal(0, BrameNoProgram.Run("4", "WRONG", "4.0.0", "https://example.com/page?id=1"));
        }

        [Fact]
        public void Tool8ShowsEachChosenFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "brameno-pick-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "b");

            // A home of its own, so that the file dialog opens in the working folder.
            using (Process program = BrameNoProgram.Start(info => { info.WorkingDirectory = folder; info.EnvironmentVariables["HOME"] = folder; }, "8", BrameNoProgram.Key, "4.0.0"))
            {
                Screen.Click(Screen.WaitWindow("Open"), 300, 340);
                Screen.Key("End shift+Home");
                Screen.Type("\\\"a.txt\\\" \\\"b.txt\\\"");
                Screen.Key("Return");
                Screen.AnswerMessageBox("OK", 1);
                Screen.AnswerMessageBox("OK", 1);
                Assert.Equal(0, BrameNoProgram.ExitCode(program));
            }
        }

        [Fact]
        public void TranslationReplacesTextsAndUnhandledExceptionsAreLogged()
        {
            string translation = Path.Combine(BrameNoProgram.Folder, "translation.txt");
            string log = Path.Combine(BrameNoProgram.Folder, "log_" + Environment.UserName + ".txt");
            File.WriteAllLines(translation, new[] { "FENDEZO=Translated mail window", "", "no key here" });
            try
            {
                using (Process program = BrameNoProgram.Start("2", BrameNoProgram.Key, "4.0.0"))
                {
                    Screen.Click(Screen.WaitWindow("Translated mail window"), 424, 579);
                    Assert.Equal(BrameNoProgram.Cancelled, BrameNoProgram.ExitCode(program));
                }
            }
            finally
            {
                File.Delete(translation);
            }

            // Paste columns with a repeated name make the paste throw, with no catch of the tool's own.
            File.Delete(log);
            using (SqlServerStandIn db = new SqlServerStandIn())
            {
                db.Execute("INSERT INTO dbo.FendezoImpSar (FendezoImpSarID, ColumnsNames) VALUES (1, 'A;A')");
                using (Process program = BrameNoProgram.Start("7", BrameNoProgram.Key, "4.0.0", db.ConnectionString, "1"))
                {
                    string window = Screen.WaitWindow("Importas iš MS Excel");
                    Screen.Click(window, 60, 90);
                    Assert.Contains("[UI thread]", File.ReadAllText(log));
                    Assert.Contains("DuplicateNameException", File.ReadAllText(log));
                    Screen.Click(window, 420, 574);
                    Assert.Equal(BrameNoProgram.Cancelled, BrameNoProgram.ExitCode(program));
                }
            }
        }
    }
}
