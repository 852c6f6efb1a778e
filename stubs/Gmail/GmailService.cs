// Stand-in for Google.Apis.Gmail.v1, which no registry serves here: only the members that
// BrameNo calls. The send uploads the raw message to Gmail's resumable upload endpoint through
// Google.Apis' own ResumableUpload.
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Upload;

namespace Google.Apis.Gmail.v1
{
    public class GmailService : BaseClientService
    {
        public GmailService(Initializer initializer) : base(initializer)
        {
            Users = new UsersResource(this);
        }

        public UsersResource Users { get; }

        public override string Name => "gmail";
        public override string BaseUri => BaseUriOverride ?? "https://gmail.googleapis.com/";
        public override string BasePath => "";
        public override IList<string> Features => new string[0];

        public class Scope
        {
            public const string GmailSend = "https://www.googleapis.com/auth/gmail.send";
        }
    }

    public class UsersResource
    {
        public UsersResource(IClientService service)
        {
            Messages = new MessagesResource(service);
        }

        public MessagesResource Messages { get; }

        public class MessagesResource
        {
            private readonly IClientService service;

            public MessagesResource(IClientService service)
            {
                this.service = service;
            }

            /// <summary>Uploads stream (an RFC 822 message) as a new sent message of userId.</summary>
            public ResumableUpload<Data.Message> Send(Data.Message body, string userId, Stream stream, string contentType)
            {
                return new SendMediaUpload(service, userId, stream, contentType) { Body = body };
            }
        }

        public class SendMediaUpload : ResumableUpload<Data.Message>
        {
            public SendMediaUpload(IClientService service, string userId, Stream stream, string contentType)
                : base(service, "upload/gmail/v1/users/" + Uri.EscapeDataString(userId) + "/messages/send", "POST", stream, contentType)
            {
            }
        }
    }
}

namespace Google.Apis.Gmail.v1.Data
{
    /// <summary>
    /// Message carries only ETag here, so the id, thread and labels that Gmail returns for a sent
    /// message are dropped when the response is read, unlike the library's Message.
    /// </summary>
    public class Message : IDirectResponseSchema
    {
        public string ETag { get; set; }
    }
}
