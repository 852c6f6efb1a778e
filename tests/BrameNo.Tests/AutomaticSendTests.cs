/*
 * Runs tool 6 of BrameNo.exe twice against a local SMTP server whose port is stored in the user's
 * settings file. The first run must send one message with the stored sender, every recipient, the
 * subject, the body and the attachment. The second run names an attachment that does not exist; it
 * must end with code 22 and add no message.
 */
using Xunit;

namespace BrameNo.Tests
{
    public class AutomaticSendTests
    {
        [Fact]
        public void Tool6SendsOneMessageWithTheStoredSettingsAndFailsOnAMissingAttachment()
        {
            using (SmtpServer smtp = new SmtpServer())
            {
                BrameNoProgram.WriteSmtpSettings(smtp.Port, "sender@example.com");
                string attachment = Path.GetTempFileName();
                File.WriteAllText(attachment, "attached text");

                // After the key come an address that the checks show does not become the sender,
                // then to, bcc, cc, subject, body, five empty values and the attachment path.
                int code = BrameNoProgram.Run("6", BrameNoProgram.Key, "ignored@example.com", "to@example.com", "bcc@example.com", "cc@example.com",
                    "Report subject", "Report body", "", "", "", "", "", attachment);

                Assert.Equal(0, code);
                string message = Assert.Single(smtp.Messages);
                Assert.Contains("X-MailFrom: sender@example.com", message);
                // The recipients come out as to, cc, bcc, though the arguments give bcc before cc.
                Assert.Contains("X-RcptTo: to@example.com, cc@example.com, bcc@example.com", message);
                Assert.Contains("Subject: Report subject", message);
                Assert.Contains("Report body", message);
                Assert.Contains("filename=" + Path.GetFileName(attachment), message);
                Assert.Contains(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("attached text")), message);

                code = BrameNoProgram.Run("6", BrameNoProgram.Key, "", "to@example.com", "", "", "Subject", "Body", "", "", "", "", "", attachment + ".missing");

                Assert.Equal(22, code);
                Assert.Single(smtp.Messages);
            }
        }
    }
}
