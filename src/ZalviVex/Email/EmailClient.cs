/*
 * Sends mail through Microsoft Graph with either a public client that signs a user in and calls
 * the delegated /me endpoints, or a confidential client with a client secret that calls
 * /users/{mailbox} endpoints. PubInitClient or ConfInitClient must run before the matching token
 * and send methods, because pubApp and confApp stay null until then. Each send method gets a
 * token, wraps it in a new GraphServiceClient, blocks on the Graph calls through
 * AsyncHelper.RunSync, and returns "OK" or an "Err: " string instead of throwing. FormatMessage
 * builds the message beforehand. The large-attachment senders create a draft, attach files one at
 * a time, then send it.
 */
using Microsoft.Graph;
using Microsoft.Graph.Models;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Desktop;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Authentication;
using Microsoft.AspNetCore.StaticFiles;
using BrameNo;
using BrameNo.Email;
using message = Microsoft.Graph.Models.Message;

namespace ZalviVex.Email
{
    public class EmailClient
    {
        /// <summary>
        /// Delegated scope sets for the public client. The second set, chosen when largeAtt is
        /// true, adds Mail.ReadWrite so that a draft can be created and edited in the user's
        /// mailbox.
        /// </summary>
        private string[] scopesPub = { "User.Read", "Mail.Send" };
        private string[] scopesPubLargeAtt = { "User.Read", "Mail.Send", "Mail.ReadWrite" };

        /// <summary>
        /// The client-credentials flow accepts only the .default form, which grants whatever
        /// application permissions the app registration holds, so the same scope is used whatever
        /// largeAtt is.
        /// </summary>
        private string[] scopesConf = { "https://graph.microsoft.com/.default" };

        /// <summary>
        /// 3 × 1,048,576 = 3,145,728 bytes. Files below this size are posted as one inline
        /// attachment; files of this size or larger go through an upload session.
        /// </summary>
        private static long maxBytesForAttachments = (3 * 1048576); // 3 Mb

        /// <summary>
        /// Assigned only by PubInitClient. Of the methods that use it, only RemoveAccountsAsync
        /// checks it for null.
        /// </summary>
        private IPublicClientApplication pubApp;
        /// <summary>
        /// Assigned only by ConfInitClient, which must run before ConfAcquireToken or any Conf send
        /// method.
        /// </summary>
        private IConfidentialClientApplication confApp;

        #region Inicializacija

        /// <summary>
        /// Builds a public client against the tenant's v2.0 authority, with a localhost redirect
        /// and an embedded WinForms browser. Its user token cache is hooked to the encrypted file
        /// store, so sign-ins survive restarts. Calling it again replaces pubApp with a new app
        /// that reads the same cache file.
        /// </summary>
        public void PubInitClient(string tenantID, string clientID)
        {
            string authority = "https://login.microsoftonline.com/" + tenantID + "/v2.0";
            string redirectUri = "http://localhost";

            // https://stackoverflow.com/questions/72321297/authentication-to-microsoft-graph-api-using-oauth-2-0-issue-when-working-with-mu
            var app = PublicClientApplicationBuilder.Create(clientID)
                .WithAuthority(new System.Uri(authority), true)
                .WithRedirectUri(redirectUri)
                .WithWindowsEmbeddedBrowserSupport() // for WinForms
                .Build();

            // Must be registered before any token call, so that the first cache access already
            // loads the accounts saved on disk.
            TokenCacheHelper.EnableSerialization(app.UserTokenCache);

            pubApp = app;
        }

        /// <summary>
        /// Builds an app-only client that authenticates with the secret. No file cache is attached
        /// here, so its tokens are kept only by this application object.
        /// </summary>
        public void ConfInitClient(string tenantID, string clientID, string clientSecret)
        {
            string authority = "https://login.microsoftonline.com/" + tenantID + "/v2.0";

            var app = ConfidentialClientApplicationBuilder.Create(clientID)
                .WithClientSecret(clientSecret)
                .WithAuthority(new System.Uri(authority), true)
                .Build();

            confApp = app;
        }
        #endregion

        #region Konfidencialus

        /// <summary>
        /// Gets a client-credentials token for the whole app. largeAtt is not consulted because the
        /// .default scope already covers every granted application permission.
        /// </summary>
        public async Task<AuthenticationResult> ConfAcquireToken(bool largeAtt)
        {
            return await confApp.AcquireTokenForClient(scopesConf)
                                .ExecuteAsync().ConfigureAwait(false);
        }

        #endregion

        #region Viesiniai prisijungimai

        /// <summary>
        /// Prisijungimo ir žetono gavimo bendrinis metodas
        /// </summary>
        public async Task<IAccount> PubSignIn(bool largeAtt)
        {
            // The cached account is tried first. MsalUiRequiredException means there is no usable
            // cached token (no account, an expired refresh token, or consent still needed for the
            // wider scopes), and only then is the interactive prompt shown.
            try
            {
                return (await PubAcquireTokenSilent(largeAtt)).Account;
            }
            catch (MsalUiRequiredException ex)
            {
                return await PubAcquireTokenInteractive(largeAtt).ConfigureAwait(false);
            }
        }

        // IAccount funcija
        public async Task<IAccount?> PubTrySignIn(bool largeAtt)
        {
            // Makes the same silent attempt but never prompts. A null result tells the caller that
            // an interactive sign-in is needed. Any other MSAL or network exception still
            // propagates.
            try
            {
                return (await PubAcquireTokenSilent(largeAtt)).Account;
            }
            catch (MsalUiRequiredException ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Prisijungimo ir žetono gavimo viešiniai metodai
        /// </summary>
        private async Task<IAccount> PubAcquireTokenInteractive(bool largeAtt)
        {
            // The wider scope set is used when largeAtt is true, so consent for Mail.ReadWrite is
            // asked for during this sign-in.
            string[] scopes;
            if (largeAtt)
            {
                scopes = scopesPubLargeAtt;
            }
            else
            {
                scopes = scopesPub;
            }

            // Use GetAccountsAsync to enumerate available accounts
            var accounts = (await pubApp.GetAccountsAsync()).ToList();

            // It's good practice to provide login_hint when available to ensure that the correct account is selected
            var result = await pubApp.AcquireTokenInteractive(scopes)
                                      .WithAccount(accounts.FirstOrDefault())
                                      .WithUseEmbeddedWebView(true)
                                      .WithPrompt(Microsoft.Identity.Client.Prompt.SelectAccount)
                                      .ExecuteAsync().ConfigureAwait(false);

            // Only the account is returned. The token stays in the cache, where the later silent
            // calls pick it up.
            return result.Account;
        }

        /// <summary>
        /// Tylus prisijungimas (naudojamas išsaugotas žetonas)
        /// </summary>
        public async Task<AuthenticationResult> PubAcquireTokenSilent(bool largeAtt)
        {
            string[] scopes;
            if (largeAtt)
            {
                scopes = scopesPubLargeAtt;
            }
            else
            {
                scopes = scopesPub;
            }

            // With several cached accounts, the first one listed is used. With none, null is
            // passed and MSAL throws MsalUiRequiredException, which PubSignIn and PubTrySignIn
            // rely on.
            IList<IAccount> accounts = await GetAccountsAsync();

            var atrUzk = pubApp.AcquireTokenSilent(scopes, accounts.FirstOrDefault());
            // Returns the cached token or renews it with the stored refresh token. The
            // TokenCacheHelper callbacks load the cache file before this access and save it
            // afterwards if it changed.
            return await atrUzk.ExecuteAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Išsaugotų paskyrų gavimas
        /// </summary>
        public async Task<IList<IAccount>> GetAccountsAsync()
        {
            // Materialised as a list so that callers can call Any and First on it more than once.
            return (await pubApp.GetAccountsAsync()).ToList();
        }

        /// <summary>
        /// Prisijungimo atjungimas (išreikštas)
        /// </summary>
        public async Task RemoveAccountsAsync()
        {
            // Does nothing if PubInitClient has never run.
            if (pubApp != null)
            {
                IList<IAccount> accounts = await GetAccountsAsync();

                // The account list is re-read after each removal instead of walking one snapshot,
                // so the loop ends only when the cache reports no accounts. Each removal also
                // rewrites the cache file.
                while (accounts.Any())
                {
                    await pubApp.RemoveAsync(accounts.First());
                    accounts = await GetAccountsAsync();
                }
            }
        }
        #endregion

        #region E-paštas

        /// <summary>
        /// Despite its name, this method blocks until done. It sends as the signed-in user through
        /// /me/sendMail with the basic scope set and never prompts: without a cached token, the
        /// silent call throws and the result is "Err: " plus the MSAL message. Any attachments must
        /// already be inside the message, as FormatMessage puts them.
        /// </summary>
        public string PubSendEmailAsync(message message, bool saveToSentItems = true)
        {
            try
            {
                var authenticationResult = AsyncHelper.RunSync(async () => await PubAcquireTokenSilent(false));

                var graphMessage = new Microsoft.Graph.Me.SendMail.SendMailPostRequestBody
                {
                    Message = message,
                    SaveToSentItems = saveToSentItems
                };

                // A new GraphServiceClient is built for each call and bound to this single access
                // token. Nothing is reused between sends.
                var simpleAuthProvider = new BaseBearerTokenAuthenticationProvider(new GraphTokenProvider(authenticationResult.AccessToken));
                var graphClient = new GraphServiceClient(simpleAuthProvider);

                AsyncHelper.RunSync(async () =>
                {
                    await graphClient.Me.SendMail.PostAsync(graphMessage);
                });

                return "OK";
            }
            catch (Exception ex)
            {
                // Every failure, including a failed silent sign-in, is turned into text, so
                // callers must check the returned string for the "Err: " prefix.
                return "Err: " + ex.Message;
            }
        }

        /// <summary>
        /// Delegated path for attachments of any size. The message is first saved to Drafts, each
        /// file is then attached to that draft, and finally the draft is sent. The token uses the
        /// wider scope set because creating and changing a draft needs Mail.ReadWrite.
        /// </summary>
        public string PubSendEmailWithLargeAttachmentsAsync(message message, string[] attachments, bool saveToSentItems = true)
        {
            try
            {
                var authenticationResult = AsyncHelper.RunSync(async () => await PubAcquireTokenSilent(true));

                var simpleAuthProvider = new BaseBearerTokenAuthenticationProvider(new GraphTokenProvider(authenticationResult.AccessToken));
                var graphClient = new GraphServiceClient(simpleAuthProvider);

                // Posting to the well-known Drafts folder returns the stored message with its Id.
                // Every later attachment and send call addresses the draft by that Id.
                var draft = AsyncHelper.RunSync(async () => await graphClient.Me.MailFolders["Drafts"].Messages.PostAsync(message));

                if (draft != null)
                {
                    foreach (var attachment in attachments)
                    {
                        // Null entries and paths that don't exist are skipped without notice, and
                        // the mail is still sent without them.
                        if ((attachment != null) && (File.Exists(attachment)))
                        {
                            FileInfo finf = new FileInfo(attachment);

                            // Example: a 2 MB file (2,097,152 bytes) is under 3,145,728, so it is
                            // read whole into memory and posted in one request. A 5 MB file takes
                            // the upload-session branch.
                            if (finf.Length < maxBytesForAttachments)
                            {
                                byte[] pdfBody = File.ReadAllBytes(attachment);
                                string mimeType = GetMimeTypeForFileExtension(attachment);

                                // For "report.pdf", ContentId becomes "report" and Name stays
                                // "report.pdf".
                                var fileAttachment = new FileAttachment
                                {
                                    OdataType = "#microsoft.graph.fileAttachment",
                                    ContentBytes = pdfBody,
                                    ContentType = mimeType,
                                    ContentId = Path.GetFileNameWithoutExtension(attachment),
                                    Name = System.IO.Path.GetFileName(attachment)
                                };

                                AsyncHelper.RunSync(async () => await graphClient.Me.Messages[draft.Id].Attachments.PostAsync(fileAttachment));
                            }
                            else
                            {
                                // FileShare.None keeps other processes from opening the file while
                                // its slices are uploaded, so the size declared below stays equal
                                // to the bytes actually sent.
                                using (FileStream stream = File.Open(attachment, FileMode.Open, FileAccess.Read, FileShare.None))
                                {
                                    // Size must match the stream length, because the upload
                                    // session expects exactly that many bytes.
                                    var attachmentItem = new Microsoft.Graph.Models.AttachmentItem
                                    {
                                        AttachmentType = Microsoft.Graph.Models.AttachmentType.File,
                                        Name = Path.GetFileName(stream.Name),
                                        Size = stream.Length
                                    };
                                    var attReqBody2 = new Microsoft.Graph.Me.Messages.Item.Attachments.CreateUploadSession.CreateUploadSessionPostRequestBody
                                    {
                                        AttachmentItem = attachmentItem
                                    };
                                    // The session provides an upload URL tied to this draft. The
                                    // finished upload becomes an attachment of the draft.
                                    var uploadSession = AsyncHelper.RunSync(async () => await graphClient.Me.Messages[draft.Id].Attachments.CreateUploadSession.PostAsync(attReqBody2));

                                    // 320 × 1024 = 327,680 bytes per slice, so a 5 MB
                                    // (5,242,880-byte) file is uploaded in 16 slices.
                                    int maxSliceSize = 320 * 1024;
                                    var task = new LargeFileUploadTask<FileAttachment>(uploadSession, stream, maxSliceSize);
                                    // Progress reports are accepted and discarded.
                                    IProgress<long> progress = new Progress<long>(prog =>
                                    {
                                    });

                                    // A ServiceException returns at once: the draft stays unsent
                                    // in Drafts and the remaining files are not attached. Other
                                    // exceptions reach the outer catch, with the same effect.
                                    try
                                    {
                                        var uploadResult = AsyncHelper.RunSync(async () => await task.UploadAsync(progress));
                                    }
                                    catch (Microsoft.Graph.ServiceException ex)
                                    {
                                        return "Err: " + ex.Message;
                                    }
                                }
                            }
                        }
                    }

                    // Reached only if the loop ends without an early return, so the draft is sent
                    // only after every file has been handled.
                    AsyncHelper.RunSync(async () => await graphClient.Me.Messages[draft.Id].Send.PostAsync());
                    return "OK";
                }
                else
                {
                    return "Err: Draft null";
                }

            }
            catch (Exception ex)
            {
                return "Err: " + ex.Message;
            }
        }

        /// <summary>
        /// App-only send from the mailbox named by sendFromEmail, through
        /// /users/{sendFromEmail}/sendMail. It needs ConfInitClient to have run, and only mailboxes
        /// that the app's application permissions reach can be used.
        /// </summary>
        public string ConfSendEmail(string sendFromEmail, message message, bool saveToSentItems = true)
        {
            try
            {
                // A token is requested on every call. MSAL serves it from the application's cache
                // until it nears expiry.
                var authenticationResult = AsyncHelper.RunSync(async () => await ConfAcquireToken(false));

                var simpleAuthProvider = new BaseBearerTokenAuthenticationProvider(new GraphTokenProvider(authenticationResult.AccessToken));
                var graphClient = new GraphServiceClient(simpleAuthProvider);

                var graphMessage = new Microsoft.Graph.Users.Item.SendMail.SendMailPostRequestBody
                {
                    Message = message,
                    SaveToSentItems = saveToSentItems
                };

                AsyncHelper.RunSync(async () => await graphClient.Users[sendFromEmail].SendMail.PostAsync(graphMessage));
                return "OK";
            }
            catch (Exception ex)
            {
                return "Err: " + ex.Message;
            }
        }

        /// <summary>
        /// Follows the same draft, attach and send sequence as
        /// PubSendEmailWithLargeAttachmentsAsync, with the same 3,145,728-byte split. Every request
        /// is addressed under /users/{sendFromEmail} and uses the app-only token.
        /// </summary>
        public string ConfSendEmailWithLargeAttachmentsAsync(string sendFromEmail, message message, string[] attachments, bool saveToSentItems = true)
        {
            try
            {
                var authenticationResult = AsyncHelper.RunSync(async () => await ConfAcquireToken(true));

                var simpleAuthProvider = new BaseBearerTokenAuthenticationProvider(new GraphTokenProvider(authenticationResult.AccessToken));
                var graphClient = new GraphServiceClient(simpleAuthProvider);

                // The draft is created in the Drafts folder of sendFromEmail's mailbox, and its Id
                // is used for every later call.
                var draft = AsyncHelper.RunSync(async () => await graphClient.Users[sendFromEmail].MailFolders["Drafts"].Messages.PostAsync(message));

                if (draft != null)
                {
                    foreach (var attachment in attachments)
                    {
                        // Null entries and missing files are skipped, as in the delegated version.
                        if ((attachment != null) && (File.Exists(attachment)))
                        {
                            FileInfo finf = new FileInfo(attachment);

                            if (finf.Length < maxBytesForAttachments)
                            {
                                byte[] pdfBody = File.ReadAllBytes(attachment);
                                string mimeType = GetMimeTypeForFileExtension(attachment);

                                var fileAttachment = new FileAttachment
                                {
                                    OdataType = "#microsoft.graph.fileAttachment",
                                    ContentBytes = pdfBody,
                                    ContentType = mimeType,
                                    ContentId = Path.GetFileNameWithoutExtension(attachment),
                                    Name = System.IO.Path.GetFileName(attachment)
                                };

                                AsyncHelper.RunSync(async () => await graphClient.Users[sendFromEmail].Messages[draft.Id].Attachments.PostAsync(fileAttachment));
                            }
                            else
                            {
                                // The file is locked against other processes while its slices are
                                // uploaded to this mailbox's draft.
                                using (FileStream stream = File.Open(attachment, FileMode.Open, FileAccess.Read, FileShare.None))
                                {
                                    var attachmentItem = new Microsoft.Graph.Models.AttachmentItem
                                    {
                                        AttachmentType = Microsoft.Graph.Models.AttachmentType.File,
                                        Name = Path.GetFileName(stream.Name),
                                        Size = stream.Length
                                    };
                                    var attReqBody2 = new Microsoft.Graph.Users.Item.Messages.Item.Attachments.CreateUploadSession.CreateUploadSessionPostRequestBody
                                    {
                                        AttachmentItem = attachmentItem
                                    };
                                    var uploadSession = AsyncHelper.RunSync(async () => await graphClient.Users[sendFromEmail].Messages[draft.Id].Attachments.CreateUploadSession.PostAsync(attReqBody2));

                                    int maxSliceSize = 320 * 1024;
                                    var task = new LargeFileUploadTask<FileAttachment>(uploadSession, stream, maxSliceSize);
                                    IProgress<long> progress = new Progress<long>(prog =>
                                    {
                                    });

                                    try
                                    {
                                        // A ServiceException here also leaves the draft unsent in
                                        // the sender's Drafts folder.
                                        var uploadResult = AsyncHelper.RunSync(async () => await task.UploadAsync(progress));
                                    }
                                    catch (Microsoft.Graph.ServiceException ex)
                                    {
                                        return "Err: " + ex.Message;
                                    }
                                }
                            }
                        }
                    }

                    // Sent only after every attachment has been uploaded to the draft.
                    AsyncHelper.RunSync(async () => await graphClient.Users[sendFromEmail].Messages[draft.Id].Send.PostAsync());
                    return "OK";
                }
                else
                {
                    return "Err: Draft null";
                }

            }
            catch (Exception ex)
            {
                return "Err: " + ex.Message;
            }
        }

        /// <summary>
        /// Builds an unsent Graph message from plain arrays. A null recipient array leaves that
        /// list unset, while an empty array gives an empty list. Files in attachmentFiles are
        /// embedded inline with no size check, which matches the plain send methods; the
        /// large-attachment senders take their file paths separately.
        /// </summary>
        public message FormatMessage(string[] to, string[] cc, string[] bcc, string subject, string body, string[] attachmentFiles = null, string priority = "")
        {
            var message = new message
            {
                Subject = subject
            };

            // HTML is detected only by a leading "<": "<p>Hi</p>" is sent as Html, while "
            // <p>Hi</p>" with a leading space, or "Hello <b>x</b>", is sent as Text. A null body
            // throws here.
            if (body.StartsWith("<"))
            {
                message.Body = new ItemBody
                {
                    ContentType = BodyType.Html,
                    Content = body
                };
            }
            else
            {
                message.Body = new ItemBody
                {
                    ContentType = BodyType.Text,
                    Content = body
                };
            }

            // Matching ignores case, so "high" and "High" both work. The default "" and any other
            // value leave Importance unset.
            if (priority is not null)
            {
                switch (priority.ToUpper())
                {
                    case "HIGH":
                        message.Importance = Importance.High;
                        break;
                    case "LOW":
                        message.Importance = Importance.Low;
                        break;
                    case "NORMAL":
                        message.Importance = Importance.Normal;
                        break;
                    default:
                        break;
                }
            }

            // Each address is copied as given, with no validation and no display name.
            if (to is not null)
            {
                message.ToRecipients = new List<Recipient>();

                foreach (string rEmail in to)
                {
                    message.ToRecipients.Add(new Recipient
                    {
                        EmailAddress = new EmailAddress
                        {
                            Address = rEmail
                        }
                    });
                }
            }

            // The same rules apply as for To: null leaves the Cc list unset.
            if (cc is not null)
            {
                message.CcRecipients = new List<Recipient>();

                foreach (string rEmail in cc)
                {
                    message.CcRecipients.Add(new Recipient
                    {
                        EmailAddress = new EmailAddress
                        {
                            Address = rEmail
                        }
                    });
                }
            }

            // The same rules apply to Bcc.
            if (bcc is not null)
            {
                message.BccRecipients = new List<Recipient>();

                foreach (string rEmail in bcc)
                {
                    message.BccRecipients.Add(new Recipient
                    {
                        EmailAddress = new EmailAddress
                        {
                            Address = rEmail
                        }
                    });
                }
            }

            // Missing files are skipped. Each existing file is read fully into memory, whatever
            // its size.
            if (attachmentFiles is not null)
            {
                List<Microsoft.Graph.Models.Attachment> messageAttachments = new List<Microsoft.Graph.Models.Attachment>();

                foreach (var attachmentFile in attachmentFiles)
                {
                    if (File.Exists(attachmentFile))
                    {
                        byte[] pdfBody = File.ReadAllBytes(attachmentFile);
                        string mimeType = GetMimeTypeForFileExtension(attachmentFile);

                        // ContentId is the file name without its extension and Name is the full
                        // file name, the same pattern the large-attachment senders use.
                        messageAttachments.Add(new FileAttachment
                        {
                            OdataType = "#microsoft.graph.fileAttachment",
                            ContentBytes = pdfBody,
                            ContentType = mimeType,
                            ContentId = System.IO.Path.GetFileNameWithoutExtension(attachmentFile),
                            Name = System.IO.Path.GetFileName(attachmentFile)
                        });
                    }
                }

                message.Attachments = messageAttachments;
            }

            return message;
        }

        /// <summary>
        /// Nustato failo MIME tipą pagal plėtinį
        /// </summary>
        /// <param name="filePath"></param>
        public string GetMimeTypeForFileExtension(string filePath)
        {
            // Looks the extension up in ASP.NET Core's built-in mapping table: "a.pdf" gives
            // "application/pdf", while an unknown or missing extension, as in "data.xyz", falls
            // back to the generic binary type below.
            const string DefaultContentType = "application/octet-stream";

            var provider = new FileExtensionContentTypeProvider();

            if (!provider.TryGetContentType(filePath, out string contentType))
            {
                contentType = DefaultContentType;
            }

            return contentType;
        }
        #endregion
    }
}
