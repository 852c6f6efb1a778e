/*
 * Supplies a fixed access token to a Kiota-based client. Whatever the request URI or context,
 * GetAuthorizationTokenAsync returns the token given to the constructor as an already completed
 * task, so using a different token requires a new instance.
 */
using Microsoft.Kiota.Abstractions.Authentication;
using System.Threading.Tasks;

namespace BrameNo.Email
{
    public class GraphTokenProvider : IAccessTokenProvider
    {
        string accessToken = "";

        public GraphTokenProvider(string accessToken)
        {
            this.accessToken = accessToken;
        }

        public Task<string> GetAuthorizationTokenAsync(Uri uri, Dictionary<string, object> additionalAuthenticationContext = null, CancellationToken cancellationToken = default)
        {
            return Task.FromResult(accessToken);
        }

        public AllowedHostsValidator AllowedHostsValidator { get; }

    }
}
