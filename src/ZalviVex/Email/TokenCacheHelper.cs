/*
 * Persists an MSAL token cache to a per-Windows-user file encrypted with DPAPI. The cache is
 * loaded from the file before each access and written back after any change. EnableSerialization
 * attaches both callbacks to a cache, and a shared lock stops reads and writes in this process
 * from overlapping.
 */
using Microsoft.Identity.Client;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;

namespace ZalviVex.Email
{
    internal static class TokenCacheHelper
    {
        /// <summary>
        /// The path is the running module's path with "BrameNo.dll" or "BrameNo.exe" removed,
        /// followed by "MSALCache\." and the lower-cased account name with backslashes turned into
        /// dots. For example, DOMAIN\User becomes MSALCache\.domain.user.msalcache.bin.
        /// </summary>
        public static readonly string CacheFilePath = Process.GetCurrentProcess().MainModule.FileName.Replace("BrameNo.dll", "").Replace("BrameNo.exe", "") + "MSALCache\\." + WindowsIdentity.GetCurrent().Name.Replace("\\", ".").ToLower() + ".msalcache.bin";
        private static readonly object FileLock = new object();

        private static void BeforeAccessNotification(TokenCacheNotificationArgs args)
        {
            lock (FileLock)
            {
                // When no file exists yet, null is passed and the cache stays empty. Unprotect
                // succeeds only for the same Windows user who wrote the file.
                args.TokenCache.DeserializeMsalV3(File.Exists(CacheFilePath)
                        ? System.Security.Cryptography.ProtectedData.Unprotect(File.ReadAllBytes(CacheFilePath),
                                                                    null,
                                                                    DataProtectionScope.CurrentUser)
                        : null);
            }
        }

        private static void AfterAccessNotification(TokenCacheNotificationArgs args)
        {
            // The file is rewritten only when MSAL reports that the cache changed, such as after a
            // new token or an account removal.
            if (args.HasStateChanged)
            {
                lock (FileLock)
                {
                    // reflect changes in the persistent store
                    File.WriteAllBytes(CacheFilePath,
                        System.Security.Cryptography.ProtectedData.Protect(args.TokenCache.SerializeMsalV3(),
                                                                null,
                                                                DataProtectionScope.CurrentUser)
                                       );
                }
            }
        }

        /// <summary>
        /// Включение кэширования.
        /// </summary>
        /// <param name="tokenCache">The client token cache</param>
        internal static void EnableSerialization(ITokenCache tokenCache)
        {
            tokenCache.SetBeforeAccess(BeforeAccessNotification);
            tokenCache.SetAfterAccess(AfterAccessNotification);
        }
    }
}
