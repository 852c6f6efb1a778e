// Stand-in for Microsoft.Identity.Client.Desktop, which no registry serves here. MSAL's own
// net48 build already carries an embedded browser, so the builder is handed back as it is.
namespace Microsoft.Identity.Client.Desktop
{
    public static class DesktopExtensions
    {
        public static PublicClientApplicationBuilder WithWindowsEmbeddedBrowserSupport(this PublicClientApplicationBuilder builder)
        {
            return builder;
        }
    }
}
