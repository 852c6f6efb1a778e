/*
 * Maps the display names of the mail providers to the type codes that MailSender.SendMailMsg
 * switches on, and looks up a name by its code.
 */
namespace BrameNo.Common
{
    using System.Collections.Generic;

    
    public static class Providers
    {

        public static SortedDictionary<string, string> GetProviders()
        {
            var dict = new SortedDictionary<string, string> { { "SMTP (Basic authentication)", "0" }, { "Microsoft Graph (Modern authentication)", "1" }, { "Microsoft Graph (Modern authentication with client secret)", "2" }, { "Gmail API (Google OAuth 2.0)", "3" } };
            return dict;
        }

        /// <summary>
        /// Scans the values in name order and returns the first match, or an empty string for an
        /// unknown code; for example "2" gives the Graph client-secret name.
        /// </summary>
        public static string  GetProviderString(string type)
        {
            string ret = "";
            SortedDictionary<string, string> dict = GetProviders();

            foreach (KeyValuePair<string, string> pair in dict)
            {
                if (pair.Value == type)
                {
                    ret = pair.Key;
                    break;
                }
            }
            return ret;
        }
    }

}
