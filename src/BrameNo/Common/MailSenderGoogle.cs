/*
 * Sends mail through the Gmail API with a Google OAuth 2.0 user credential cached on disk for each
 * Windows user. CheckAccount authorizes through GoogleWebAuthorizationBroker with a FileDataStore
 * in a GoogleCache folder beside the executable, refreshes a stale token and looks up the
 * account's address with GetEmailAddress. SendEmail builds the same System.Net.Mail message as the
 * SMTP path and sends it from that signed-in address as a raw RFC 822 upload, returning "OK" or an
 * error text. RevokeAccount and ChangeAccount delete the cached token so the next authorization
 * asks again. SignInAccount keeps its credential in a static field.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Http;
using Google.Apis.Logging;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.Util.Store;
using MimeKit;
using MimeKit.Utils;
using Newtonsoft.Json;
using BrameNo;
using BrameNo.EHCommon;
using BrameNo.STCommon;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using FileInfo = System.IO.FileInfo;

namespace BrameNo.Common
{
    public static class MailSenderGoogle
    {
        /// <summary>
        /// Key under which the token is stored, so each Windows account gets its own cache entry;
        /// for example "DOMAIN\User" becomes "domain.user". RevokeAccount deletes the token under
        /// the same key.
        /// </summary>
        private static readonly String user = WindowsIdentity.GetCurrent().Name.Replace(@"\", ".").ToLower();
        /// <summary>
        /// The executable's file name is removed from the main module path; for example
        /// "C:\App\BrameNo.exe" gives "C:\App\GoogleCache\". The FileDataStore calls pass true so
        /// that this is used as a full path.
        /// </summary>
        private static readonly string tokenStoragePath = Process.GetCurrentProcess().MainModule.FileName.Replace("BrameNo.dll", "").Replace("BrameNo.exe", "") + "GoogleCache\\";

        /// <summary>
        /// Send permission plus the userinfo email and profile scopes; the email scope lets
        /// GetEmailAddress read the address from the userinfo endpoint.
        /// </summary>
        private static string[] scopes = { GmailService.Scope.GmailSend,
            "https://www.googleapis.com/auth/userinfo.email",
            "https://www.googleapis.com/auth/userinfo.profile"};

        /// <summary>
        /// Set only by SignInAccount and exposed through the UserCredential property. CheckAccount
        /// and SendEmail work with their own credential instead.
        /// </summary>
        private static UserCredential userCredential = null;

        /// <summary>
        /// Blocks until authorization finishes, reusing the token cached for this Windows user when
        /// the store has one. It then stores the credential in the static field and returns the
        /// account's address, or an empty string when a stale token cannot be refreshed.
        /// </summary>
        public static string SignInAccount(String clientId, String clientSecret)
        {
            CheckTokenStorageDir();

            userCredential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                new ClientSecrets
                {
                    ClientId = clientId,
                    ClientSecret = clientSecret
                },
                scopes,
                user,
                CancellationToken.None,
                new FileDataStore(tokenStoragePath, true)).Result;

            return GetEmailAddress(userCredential);
        }

        /// <summary>
        /// Authorizes first through CheckAccount, which may start a new authorization if no token
        /// is cached, and then deletes the stored token for this user key. If CheckAccount cleared
        /// the credential after a failed refresh, the store is left as it is.
        /// </summary>
        public static async Task RevokeAccount(SendInfo sendInfo, String clientId, String clientSecret)
        {
            CheckTokenStorageDir();

            UserCredEmail userCredEmail = await CheckAccount(sendInfo, clientId, clientSecret);
            if (userCredEmail.UserCredential != null)
            {
                await userCredEmail.UserCredential.Flow.DeleteTokenAsync(user, CancellationToken.None);
            }
        }

        /// <summary>
        /// Changing account only removes the cached token; the next CheckAccount, for example
        /// during SendEmail, authorizes whichever account the user signs in with.
        /// </summary>
        public static async Task ChangeAccount(SendInfo sendInfo, String clientId, String clientSecret)
        {
            await RevokeAccount(sendInfo, clientId, clientSecret);
        }

        /// <summary>
        /// Returns a UserCredEmail whose UserCredential is null when a stale token cannot be
        /// refreshed, and whose Email is empty when GetEmailAddress could not refresh.
        /// GetEmailAddress runs before the staleness check and refreshes on its own, so the refresh
        /// below acts only when that earlier refresh failed.
        /// </summary>
        public static async Task<UserCredEmail> CheckAccount(SendInfo sendInfo, String clientId, String clientSecret)
        {
            UserCredEmail userCredEmail = new UserCredEmail();

            userCredEmail.UserCredential = await GoogleWebAuthorizationBroker.AuthorizeAsync(
                new ClientSecrets
                {
                    ClientId = clientId,
                    ClientSecret = clientSecret
                },
                scopes,
                user,
                CancellationToken.None,
                new FileDataStore(tokenStoragePath, true));

            if (userCredEmail.UserCredential != null)
            {
                userCredEmail.Email = GetEmailAddress(userCredEmail.UserCredential);
                if (userCredEmail.UserCredential.Token.IsStale)
                {
                    if (userCredEmail.UserCredential.RefreshTokenAsync(CancellationToken.None).Result)
                    {
                        if (sendInfo != null) sendInfo.SendText("The access token is now refreshed", true);
                    }
                    else
                    {
                        if (sendInfo != null) sendInfo.SendText("The access token has expired but we can't refresh it", false);
                        userCredEmail.UserCredential = null;
                    }
                }
            }

            return userCredEmail;
        }

        /// <summary>
        /// Builds the message from the arguments just as MailSender.SendMail does, with the same
        /// empty-entry skipping, priority mapping and early return on the first missing attachment,
        /// then sends it through the Gmail API. p supplies the client ID and secret for
        /// CheckAccount.
        /// </summary>
        public static async Task<String> SendEmail(SendInfo sendInfoH, MailPars p, MailMsg m,
                                                    String from, String[] to, String[] bcc, String[] cc, String subject, String body, String host, int port,
                                                    String user, string password, bool enableSSL, string[] attachFiles, String priority, string type)
        {
            String ret = "";
            try
            {


                if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("SEMAIL", "Prašome palaukti, vykdomas el. laiško siuntimas..."));

                using MailMessage mailMsg = new MailMessage();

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

                if (priority != null)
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
                        if (File.Exists(attachFiles[i]))
                        {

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

                string fromEmail = "";

                // Authorization happens only after the message is built, so a missing attachment
                // returns before any sign-in.
                UserCredEmail userCredEmail = await CheckAccount(sendInfoH, p.ClientID, p.ClientSecret);

                // Both a credential and an address are required; GetEmailAddress returns an empty
                // string when it cannot refresh the token.
                if (userCredEmail.UserCredential != null && userCredEmail.Email != "")
                {
                    // The caller's From address is replaced with the signed-in Google address,
                    // which is also the userId for the send call.
                    mailMsg.From = new MailAddress(userCredEmail.Email);
                    fromEmail = userCredEmail.Email;
                    if (sendInfoH != null) sendInfoH.SendEmail(userCredEmail.Email);

                    BaseClientService.Initializer initializer = new BaseClientService.Initializer { HttpClientInitializer = userCredEmail.UserCredential };

                    using (var gmailService = new GmailService(initializer))
                    {
                        try
                        {
                            // MimeKit converts the message to MIME. It is written to memory and
                            // rewound so that the upload reads it from the first byte.
                            MimeMessage mimeMsg = MimeMessage.CreateFromMailMessage(mailMsg);

                            MemoryStream stream = new System.IO.MemoryStream();
                            mimeMsg.WriteTo(stream);
                            stream.Position = 0;
                            Message msg = new Message();

                            // The empty Message carries no metadata. The content is the raw RFC
                            // 822 stream, uploaded as media, and Upload runs synchronously.
                            ResumableUpload<Message> ruPost = gmailService.Users.Messages.Send(msg, fromEmail, stream, "message/rfc822");
                            IUploadProgress progress = ruPost.Upload();

                            // The status is compared by name: "Completed" gives "OK", and any
                            // other status name, such as "Failed", is returned as the result text.
                            if (progress.Status.ToString() == "Completed")
                            {

                                if (sendInfoH != null) sendInfoH.SendText(Program.TranslateText("SEMAILSUC", "El. laiškas išsiųstas sėkmingai."));
                                return "OK";
                            }
                            else
                            {
                                return progress.Status.ToString();
                            }

                        }
                        catch (Exception ex)
                        {
                            // Failures inside the upload return only the exception message,
                            // without the inner message that the outer handler adds.
                            return ex.Message;
                        }
                    }
                }
                else
                {
                    return Program.TranslateText("USERCREDNOTFOUND", "Klaida: negauti vartotojo prisijungimo duomenys");
                }

            }
            catch (GoogleApiException ex)
            {
                // Gmail API errors return the exception message alone.
                ret += ex.Message;
                var errCode = ex.Error.Code;

                return ret;
            }
            catch (Exception ex)
            {
                ret += ex.Message;
                try
                {
                    if (ex != null && ex.InnerException != null)
                    {
                        Exception innerEx = ex.InnerException;
                        if (innerEx != null) ret += " (" + innerEx.Message + ")";
                    }

                }
                catch
                {
                }

                return ret;
            }
        }
        /// <summary>
        /// Returns an empty string for a null credential or when a stale token cannot be refreshed.
        /// Otherwise it calls the OAuth2 v2 userinfo endpoint with the access token in the query,
        /// blocks on the reply and reads the email field from the JSON.
        /// </summary>
        public static string GetEmailAddress(UserCredential userCred)
        {
            string email = "";

            if (userCred != null)
            {

                using (HttpClient hc = new HttpClient())
                {
                    if (userCred.Token.IsStale)
                    {
                        if (userCred.RefreshTokenAsync(CancellationToken.None).Result != true)
                        {
                            return "";
                        }

                    }


                    dynamic compacted;

                    string resp = hc.GetStringAsync("https://www.googleapis.com/oauth2/v2/userinfo" +
                                                "?access_token=" + userCred.Token.AccessToken).Result;
                    compacted = JsonConvert.DeserializeObject(resp);
                    email = compacted.email.ToString();
                }

            }

            return email;
        }

        /// <summary>
        /// SignInAccount and RevokeAccount call this before using the token store.
        /// </summary>
        private static void CheckTokenStorageDir()
        {
            if (!Directory.Exists(tokenStoragePath))
            {
                Directory.CreateDirectory(tokenStoragePath);
            }
        }
     

        /// <summary>
        /// Credential from the last SignInAccount call, or null if none has been made.
        /// </summary>
        public static UserCredential UserCredential
        {
            get { return userCredential; }
        }


    }

    /// <summary>
    /// Pairs a credential with its address; a null UserCredential means no usable credential was
    /// obtained.
    /// </summary>
    public class UserCredEmail
    {
        public UserCredential UserCredential { get; set; }

        public String Email { get; set; }

    }

}
