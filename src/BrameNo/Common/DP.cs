using System.Security.Cryptography;
using System.Text;

namespace BrameNo.Common
{
    /// <summary>
    /// Protects stored secrets with DPAPI. The protected bytes are kept as base64 text.
    /// </summary>
    public static class DP
    {
        public static string Protect(string text, string entropy, DataProtectionScope scope)
        {
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(text), Encoding.UTF8.GetBytes(entropy), scope);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// A value that can't be decrypted, including one that is not base64, throws
        /// CryptographicException.
        /// </summary>
        public static string Unprotect(string text, string entropy, DataProtectionScope scope)
        {
            byte[] data;
            try
            {
                data = Convert.FromBase64String(text ?? "");
            }
            catch (FormatException ex)
            {
                throw new CryptographicException(ex.Message, ex);
            }
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, Encoding.UTF8.GetBytes(entropy), scope));
        }
    }
}
