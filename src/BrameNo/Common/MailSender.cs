/*
 * Sends one mail message through the provider chosen by MailPars.Type and reports progress through
 * an optional SendInfo. SendMailMsg is the entry point: type "1" and "2" go to the two Microsoft
 * Graph paths built on EmailClient, "3" goes to MailSenderGoogle, and "0" or any other value goes
 * to plain SMTP. Each path catches its exceptions and returns "OK" on success or an error text
 * otherwise. Both Graph paths first add up the attachment sizes and switch to a separate
 * large-attachment send once the total passes a 3 MB limit. GetAccount writes the static
 * pubAccountEmail, which SendGraph reads right after it.
 */
using MimeKit;
using MimeKit.Utils;
using Newtonsoft.Json.Linq;
using BrameNo;
using BrameNo.EHCommon;
using BrameNo.STCommon;
using ZalviVex.Email;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Logging;
using Google.Apis.Services;
using Google.Apis.Upload;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using FileInfo = System.IO.FileInfo;

namespace BrameNo.Common
{
    /// <summary>
    /// All members are static, so pubAccountEmail and the attachment limit are shared by every
    /// caller in the process.
    /// </summary>
    public static class MailSender
    {

        /// <summary>
        /// Only the Gmail branch awaits anything; the Graph and SMTP branches run synchronously on
        /// the caller's thread before the returned task completes. The type codes are the values
        /// listed in Providers.GetProviders.
        /// </summary>
        public static async Task<string> SendMailMsg(SendInfo sendInfoH, MailPars p, MailMsg m)
        {

            string ret = "";
            switch (p.Type)
            {
                case "1": ret = SendGraph(sendInfoH, p, m); break;
                case "2": ret = SendGraphClientSecret(sendInfoH, p, m); break;
                case "3": ret = await MailSenderGoogle.SendEmail(sendInfoH, p, m, p.Email, m.To, m.BCC, m.CC, m.Subject, m.Body, p.Host, p.Port, p.Username, p.Psw, p.SSL, m.Attachments, m.Priority, p.Type); break;
                case "0":
                // Any type not matched above, including null, falls through to SMTP.
                default: ret = SendMail(sendInfoH, p.Email, m.To, m.BCC, m.CC, m.Subject, m.Body, p.Host, p.Port, p.Username, p.Psw, p.SSL, m.Attachments, m.Priority, p.Type); break;
            }
            return ret;
        }

        /// <summary>
        /// Address of the account signed in by the last GetAccount call; when that call times out,
        /// the address stored before is kept.
        /// </summary>
        private static string pubAccountEmail = "";
        /// <summary>
        /// Total attachment size in bytes above which the Graph paths use the large-attachment
        /// send: 3 × 1024 × 1024 = 3,145,728 bytes.
        /// </summary>
        private static long maxBytesForAttachments = 3 * 1024 * 1024;//3 MB
        /// <summary>
        /// A default token never signals cancellation, so the 10-second WaitAsync limit in
        /// GetAccount is the only bound on sign-in.
        /// </summary>
        static CancellationToken cancellationToken = default;

        /// <summary>
        /// Blocks for at most 10 seconds on EmailClient.PubSignIn and stores the returned Username
        /// in pubAccountEmail. Timeouts and cancellations are only written to the console; any
        /// other exception reaches the handlers in SendGraph.
        /// </summary>
        public static void GetAccount(EmailClient emailClient, bool largeAtt)
        {
            try
            {
                // GetAwaiter().GetResult() rethrows the original exception rather than an
                // AggregateException, which lets the MsalException handler in SendGraph catch
                // sign-in failures.
                pubAccountEmail = emailClient.PubSignIn(largeAtt).WaitAsync(TimeSpan.FromSeconds(10), cancellationToken).GetAwaiter().GetResult().Username;
            }
            catch (TaskCanceledException taskCancelledEx)
            {
                Console.WriteLine("Task didn't get finished before the `CancellationToken`");
            }
            catch (TimeoutException timeoutEx)
            {
                Console.WriteLine("Task didn't get finished before the `TimeSpan`");
            }
        }
        /// <summary>
        /// Sends through Graph after PubInitClient and PubSignIn with the tenant and client IDs.
        /// The steps run in a fixed order: set up the client, sign in, size the attachments, format
        /// the message, send. Before each step it posts the same wait text with one more dot so the
        /// user sees progress. Returns the EmailClient result, which is "OK" on success, or an
        /// exception message.
        /// </summary>
        public static string SendGraph(SendInfo sendInfoH, MailPars p, MailMsg m)
        {
            string ret = "";
            long attBytes = 0;
            try
            {
                if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("PLSWAIT", "Prašome palaukti, vykdomas el. laiško siuntimas..."));
                EmailClient emailClient = new EmailClient();

                if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("PLSWAIT", "Prašome palaukti, vykdomas el. laiško siuntimas...."));
                emailClient.PubInitClient(p.TenantID, p.ClientID);

                if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("PLSWAIT", "Prašome palaukti, vykdomas el. laiško siuntimas....."));
                GetAccount(emailClient, p.SendLargeAttachments);

                if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("PLSWAIT", "Prašome palaukti, vykdomas el. laiško siuntimas......"));

                var accountUserName = pubAccountEmail;

                if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("PLSWAIT", "Prašome palaukti, vykdomas el. laiško siuntimas......."));

                // Only paths that are non-empty and exist on disk count toward the size. For
                // example, files of 2 MB and 1.5 MB total 3,670,016 bytes, which exceeds 3,145,728
                // and takes the large-attachment branch.
                if (m.Attachments != null)
                {
                    foreach (var attPath in m.Attachments)
                    {
                        if (attPath != null && attPath != "" & File.Exists(attPath))
                        {
                            FileInfo f = new FileInfo(attPath);
                            attBytes += f.Length;
                        }
                    }
                }

                if (attBytes > maxBytesForAttachments)
                {

                    if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("PLSWAIT", "Prašome palaukti, vykdomas el. laiško siuntimas... ."));

                    // Attachments are left out of the formatted message here and passed to the
                    // large-attachment call separately.
                    Microsoft.Graph.Models.Message message = emailClient.FormatMessage(m.To, m.CC, m.BCC, m.Subject, m.Body, null, m.Priority);

                    if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("PLSWAIT", "Prašome palaukti, vykdomas el. laiško siuntimas... .."));

                    ret = emailClient.PubSendEmailWithLargeAttachmentsAsync(message, m.Attachments, p.SaveToSentItems);
                    if (ret == "OK")
                    {
                        if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("SEMAILSUCLARGEATT", "El. laiškas (su didesniais prisegtukais) išsiųstas sėkmingai."), true);
                    }

                }
                else
                {

                    if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("PLSWAIT", "Prašome palaukti, vykdomas el. laiško siuntimas... . ."));
                    // At or below the limit the attachments go inside the message itself; a total
                    // of exactly 3,145,728 bytes still takes this branch.
                    Microsoft.Graph.Models.Message message = emailClient.FormatMessage(m.To, m.CC, m.BCC, m.Subject, m.Body, m.Attachments, m.Priority);

                    if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("PLSWAIT", "Prašome palaukti, vykdomas el. laiško siuntimas... .. .."));

                    ret = emailClient.PubSendEmailAsync(message, p.SaveToSentItems);
                    if (ret == "OK")
                    {
                        if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("SEMAILSUC", "El. laiškas išsiųstas sėkmingai."), true);
                    }

                }

            }
            catch (Microsoft.Identity.Client.MsalException ex)
            {

                // An access_denied error leaves ret empty, so the caller gets an empty string with
                // no error text.
                if (ex.ErrorCode == "access_denied")
                {
                }
                else
                {
                    // For other MSAL errors the error code and the inner message are appended, but
                    // only when an inner exception exists.
                    string errMsg = ex.Message;
                    if (ex.InnerException != null)
                        errMsg += "Error Code: " + ex.ErrorCode + "Inner Exception : " + ex.InnerException.Message;
                    ret = errMsg;
                }


            }
            catch (Exception ex)
            {
                // Any other failure returns the exception message, plus the inner exception's
                // message when there is one.
                string expMsg = ex.Message;
                if (ex.InnerException != null) expMsg += "Error: " + ex.InnerException.Message;
                ret = expMsg;
            }

            return ret;

        }


        /// <summary>
        /// Makes the same size-based choice as SendGraph, but sets up the client with
        /// ConfInitClient and the client secret, with no user sign-in. The sender mailbox is passed
        /// as p.Email to both send calls. Progress text is posted only at the start and on success.
        /// </summary>
        public static string SendGraphClientSecret(SendInfo sendInfoH, MailPars p, MailMsg m)
        {
            string ret = "";
            long attBytes = 0;
            try
            {
                if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("PLSWAIT", "Prašome palaukti, vykdomas el. laiško siuntimas..."));
                EmailClient emailClient = new EmailClient();
                emailClient.ConfInitClient(p.TenantID, p.ClientID, p.ClientSecret);
                
                if (m.Attachments != null)
                {
                    foreach (var attPath in m.Attachments)
                    {
                        if (attPath != null && attPath != "" & File.Exists(attPath))
                        {
                            FileInfo f = new FileInfo(attPath);
                            attBytes += f.Length;
                        }
                    }
                }

                // Uses the same 3,145,728-byte threshold as SendGraph, so both Graph paths switch
                // at the same total.
                if (attBytes > maxBytesForAttachments)
                {
                    Microsoft.Graph.Models.Message message = emailClient.FormatMessage(m.To, m.CC, m.BCC, m.Subject, m.Body, null, m.Priority);

                    ret = emailClient.ConfSendEmailWithLargeAttachmentsAsync(p.Email, message, m.Attachments, p.SaveToSentItems);
                    if (ret == "OK")
                    {
                        if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("SEMAILSUCLARGEATT", "El. laiškas (su didesniais prisegtukais) išsiųstas sėkmingai."), true);
                    }
                }
                else
                {                    
                    Microsoft.Graph.Models.Message message = emailClient.FormatMessage(m.To, m.CC, m.BCC, m.Subject, m.Body, m.Attachments, m.Priority);
                    ret = emailClient.ConfSendEmail(p.Email, message, p.SaveToSentItems);
                    if (ret == "OK")
                    {
                        if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("SEMAILSUC", "El. laiškas išsiųstas sėkmingai."), true);
                    }
                }

            }
            catch (Microsoft.Identity.Client.MsalException ex)
            {

                if (ex.ErrorCode == "access_denied")
                {
                }
                else
                {
                    string errMsg = ex.Message;
                    if (ex.InnerException != null)
                        errMsg += "Error Code: " + ex.ErrorCode + "Inner Exception : " + ex.InnerException.Message;
                    ret = errMsg;
                }


            }
            catch (Exception ex)
            {
                string expMsg = ex.Message;
                if (ex.InnerException != null) expMsg += "Error: " + ex.InnerException.Message;
                ret = expMsg;
            }

            return ret;

        }


        /// <summary>
        /// Builds a System.Net.Mail message and sends it over SMTP with the given host, port,
        /// credentials and SSL flag. Returns "OK" on success, a not-found text naming the first
        /// missing attachment, or the exception message with the inner message in parentheses.
        /// </summary>
        public static String SendMail(SendInfo sendInfoH, String from, String[] to, String[] bcc, String[] cc, String subject, String body, String host, int port,
                                                   String user, string password, bool enableSSL,
                                                   string[] attachFiles, String priority, string type)
        {
            String ret = "";
            try
            {


                if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("SEMAIL", "Prašome palaukti, vykdomas el. laiško siuntimas..."));

                using MailMessage mailMsg = new MailMessage();

                // to must not be null, and empty entries are skipped. An address Add cannot parse
                // throws, and the catch below turns that into the result text.
                for (int i = 0; i < to.Length; i++)
                {
                    if (to[i].Length > 0)
                    {
                        mailMsg.To.Add(to[i]);
                    }
                }

                MailAddress fromMailAdd = new MailAddress(from);
                mailMsg.From = fromMailAdd;

                if (bcc != null)
                {
                    for (int i = 0; i < bcc.Length; i++)
                    {
                        if (bcc[i].Length > 0)
                        {
                            mailMsg.Bcc.Add(bcc[i]);
                        }
                    }
                }

                if (cc != null)
                {
                    for (int i = 0; i < cc.Length; i++)
                    {
                        if (cc[i].Length > 0)
                        {
                            mailMsg.CC.Add(cc[i]);
                        }
                    }
                }

                mailMsg.Subject = subject;
                mailMsg.Body = body;

                // A null priority keeps the MailMessage default. Other values are upper-cased
                // before matching, and anything unrecognised becomes Normal.
                if(priority != null)
                {
                    switch (priority.ToUpper())
                    {
                        case "HIGH":
                            mailMsg.Priority = MailPriority.High;
                            break;
                        case "LOW":
                            mailMsg.Priority = MailPriority.Low;
                            break;
                        case "NORMAL":
                            mailMsg.Priority = MailPriority.Normal;
                            break;
                        default:
                            mailMsg.Priority = MailPriority.Normal;
                            break;

                    }
                }
                
             
                if (attachFiles != null)
                {

                    for (int i = 0; i < attachFiles.Length; i++)
                    {
                        // Attachments are checked in order, and the first missing file ends the
                        // method before anything is sent.
                        if (File.Exists(attachFiles[i]))
                        {

                            // Only a lower-case ".pdf" ending gets the explicit PDF media type;
                            // every other file, including one ending in ".PDF", uses the
                            // constructor without a media type.
                            if (attachFiles[i].EndsWith(".pdf"))
                            {

                                Attachment mailAttachment = new Attachment(attachFiles[i], System.Net.Mime.MediaTypeNames.Application.Pdf);
                                mailMsg.Attachments.Add(mailAttachment);
                            }
                            else
                            {

                                Attachment mailAttachment = new Attachment(attachFiles[i]);
                                mailMsg.Attachments.Add(mailAttachment);

                            }
                        }
                        else
                        {
                            if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("FNF", "Nerastas failas") + ": " + attachFiles[i].ToString());
                            ret = Program.TranslateText("FNF", "Nerastas failas") + ": " + attachFiles[i].ToString();
                            return ret;
                        }

                    }

                }

                // ServicePointManager is process-wide, so this limits every later connection in
                // the process to TLS 1.2 and 1.3, not just this client.
                ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13);

                using SmtpClient smtpClient = new SmtpClient(host, port);
                NetworkCredential loginInfo = new NetworkCredential(user, password);
                smtpClient.Credentials = loginInfo;

                if (enableSSL) {
                    smtpClient.EnableSsl = true;
                }
                else
                {
                    smtpClient.EnableSsl = false;
                }
             
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;

                smtpClient.Send(mailMsg);

                if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("SEMAILSUC", "El. laiškas išsiųstas sėkmingai."));
                ret = "OK";

            }
            catch (Exception ex)
            {
                // ret is still empty at this point, so the result reads "message (inner message)",
                // or just the message when there is no inner exception.
                ret += ex.Message;
                try
                {
                    Exception innerEx = ex.InnerException;
                    if (innerEx != null) ret += " (" + innerEx.Message + ")";

                }
                catch
                {
                }


            }
            return ret;

        }

    }
}
