/*
 * Drives tool 2 of BrameNo.exe by clicking at window positions, with a local SMTP server standing
 * in as the mail host. The first test edits and sends a message given on the command line, then
 * checks the exit code with and without a send. The second test opens the settings dialog with no
 * user settings file, so it starts from mailDef.dat. It sends test messages, saves the host as the
 * default and resets from it, then checks both files.
 */
using System.Diagnostics;
using Xunit;

namespace BrameNo.Tests
{
    /// <summary>Tool 2, the mail window, and the mail settings dialog that it opens.</summary>
    public class MailWindowTests
    {
        private const string MailWindow = "Fendezo el. pašto siuntimas";
        private const string SettingsDialog = "El. pašto parametrų konfigūravimas";

        [Fact]
        public void Tool2SendsTheEditedMessageAndEndsWith0OnlyAfterASend()
        {
            using (SmtpServer smtp = new SmtpServer())
            {
                BrameNoProgram.WriteSmtpSettings(smtp.Port, "sender@example.com");
                // Large enough that the send still runs when a second click on Send comes.
                string attachment = Path.GetTempFileName();
                File.WriteAllBytes(attachment, new byte[20 * 1024 * 1024]);

                // After the key come an address that does not become the sender, then to, bcc, cc,
                // subject, body, and attachment paths joined by ';', the second of which does not
                // exist.
                using (Process program = BrameNoProgram.Start("2", BrameNoProgram.Key, "ignored@example.com", "to@example.com", "bcc@example.com", "cc@example.com",
                    "Weekly report", "Report body", attachment + ";" + attachment + ".missing"))
                {
                    string window = Screen.WaitWindow(MailWindow);
                    // Send at (258, 579), with the message as given, puts nothing on the server
                    // within a second.
                    Screen.Click(window, 258, 579);
                    Thread.Sleep(1000);
                    Assert.Empty(smtp.Messages);

                    // These three clicks change the message before Send is pressed twice. The
                    // result has urgent priority and leaves out the missing file. The large
                    // attachment keeps the first send running at the second click, which sends
                    // nothing more.
                    Screen.Click(window, 74, 445);
                    Screen.Click(window, 453, 451);
                    Screen.Click(window, 258, 199);
                    Screen.Click(window, 258, 579);
                    Screen.Click(window, 258, 579);
                    Screen.Click(window, 424, 579);
                    // Closing with (424, 579) after a send gives 0.
                    Assert.Equal(0, BrameNoProgram.ExitCode(program));
                }

                string message = Assert.Single(smtp.Messages);
                Assert.Contains("X-MailFrom: sender@example.com", message);
                Assert.Contains("X-RcptTo: to@example.com, cc@example.com, bcc@example.com", message);
                Assert.Contains("Subject: Weekly report", message);
                Assert.Contains("Priority: urgent", message);
                Assert.Contains("filename=" + Path.GetFileName(attachment), message);
                Assert.DoesNotContain(".missing", message);

                // Started without message arguments and closed with no send, the window ends with
                // the cancel code.
                using (Process program = BrameNoProgram.Start("2", BrameNoProgram.Key, "4.0.0"))
                {
                    Screen.Click(Screen.WaitWindow(MailWindow), 424, 579);
                    Assert.Equal(BrameNoProgram.Cancelled, BrameNoProgram.ExitCode(program));
                }
            }
        }

        [Fact]
        public void SettingsDialogStartsFromTheDefaultsSendsATestAndSaves()
        {
            using (SmtpServer smtp = new SmtpServer())
            {
                // With no user settings file, the dialog fills its fields from mailDef.dat: host,
                // port, SSL off, priority LOW, then values that the check at the end shows are
                // kept unchanged.
                File.Delete(BrameNoProgram.SettingsFile);
                File.WriteAllLines(BrameNoProgram.DefaultsFile, new[] { "127.0.0.1", smtp.Port.ToString(), "false", "LOW", "0", "", "", "true", "false" });
                try
                {
                    using (Process program = BrameNoProgram.Start("2", BrameNoProgram.Key, "4.0.0"))
                    {
                        // (465, 43) opens the settings dialog from the mail window.
                        Screen.Click(Screen.WaitWindow(MailWindow), 465, 43);
                        string dialog = Screen.WaitWindow(SettingsDialog);
                        Screen.ReplaceText(dialog, 432, 251, "sender@example.com");
                        Screen.ReplaceText(dialog, 432, 332, "secret");

                        // The test asks for the address; an empty one sends nothing.
                        Screen.Click(dialog, 564, 370);
                        // A space followed by BackSpace leaves the address field empty.
                        Screen.ReplaceText(Screen.WaitWindow("Bandomojo laiško siuntimas"), 100, 50, " ");
                        Screen.Key("BackSpace Return");
                        Thread.Sleep(1000);
                        Assert.Empty(smtp.Messages);
                        Screen.Click(dialog, 564, 370);
                        Screen.ReplaceText(Screen.WaitWindow("Bandomojo laiško siuntimas"), 100, 50, "test@example.com");
                        Screen.Key("Return");
                        for (int i = 0; i < 50 && smtp.Messages.Length == 0; i++) Thread.Sleep(100);
                        string message = Assert.Single(smtp.Messages);
                        Assert.Contains("X-RcptTo: test@example.com", message);
                        Assert.Contains("X-MailFrom: sender@example.com", message);

                        // An empty port is saved as 25, and the test send goes there.
                        using (SmtpServer port25 = new SmtpServer(25))
                        {
                            Screen.ReplaceText(dialog, 200, 226, " ");
                            Screen.Key("BackSpace");
                            Screen.Click(dialog, 564, 370);
                            Screen.ReplaceText(Screen.WaitWindow("Bandomojo laiško siuntimas"), 100, 50, "port@example.com");
                            Screen.Key("Return");
                            for (int i = 0; i < 50 && port25.Messages.Length == 0; i++) Thread.Sleep(100);
                            Assert.Contains("X-RcptTo: port@example.com", Assert.Single(port25.Messages));
                        }
                        Screen.ReplaceText(dialog, 200, 226, smtp.Port.ToString());

                        // Save as defaults, change the host, and reset it from the defaults.
                        Screen.ReplaceText(dialog, 432, 198, "localhost");
                        // (82, 562) saves the fields as defaults after a message box answered with
                        // button 1. (223, 562) then loads the defaults back over
                        // other.example.org. After (504, 562) the settings file holds the restored
                        // host.
                        Screen.Click(dialog, 82, 562);
                        Screen.AnswerMessageBox("Fendezo - papildomos funkcijos", 1);
                        Screen.ReplaceText(dialog, 432, 198, "other.example.org");
                        Screen.Click(dialog, 223, 562);
                        Screen.Click(dialog, 504, 562);
                        Screen.Click(Screen.WaitWindow(MailWindow), 424, 579);
                        Assert.Equal(BrameNoProgram.Cancelled, BrameNoProgram.ExitCode(program));
                    }

                    // Only the host in mailDef.dat changed, to localhost; the port is the same.
                    Assert.Equal(new[] { "localhost", smtp.Port.ToString(), "false", "LOW", "0", "", "", "true", "false" }, File.ReadAllLines(BrameNoProgram.DefaultsFile));
                    string[] settings = File.ReadAllLines(BrameNoProgram.SettingsFile);
                    // The user settings hold the restored host, the port, SSL off and the sender
                    // in both the fourth and fifth entries. The sixth holds the password,
                    // non-empty but not as the plain text secret, and the seventh and eighth take
                    // LOW and 0 from the defaults.
                    Assert.Equal(new[] { "localhost", smtp.Port.ToString(), "false", "sender@example.com", "sender@example.com" }, settings.Take(5));
                    Assert.NotEqual("", settings[5]);
                    Assert.DoesNotContain("secret", settings[5]);
                    Assert.Equal(new[] { "LOW", "0" }, settings.Skip(6).Take(2));
                }
                finally
                {
                    // Deletes mailDef.dat even when an assertion fails, so no later test starts
                    // from these defaults.
                    File.Delete(BrameNoProgram.DefaultsFile);
                }
            }
        }
    }
}
