/*
 * Holds mail settings and stores them in the text file at Program.ConfigFile, one value per line.
 * The settings cover host, port, SSL, email, user and password, plus a Type string and client ID,
 * tenant and client secret values. The constructor can load that file, and Save rewrites it in the
 * same fixed order. Secrets are kept in memory in clear form; on disk they are the result of
 * DP.Protect with mpentr and the CurrentUser scope, which loading reverses with DP.Unprotect.
 */
using BrameNo.Common;
using System.Security.Cryptography;
using System.Text;

namespace BrameNo.STCommon
{ 
    public class MailPars
    {
        /// <summary>
        /// Passed to every DP.Protect and DP.Unprotect call in this class, so saving and loading
        /// always use the same string.
        /// </summary>
        private string mpentr = "ENTROPY_PLACEHOLDER";
        private string host = "";
        /// <summary>
        /// These defaults stay in effect for any line missing from a short file. For the port, the
        /// default also stays when its line fails int.Parse.
        /// </summary>
        private int port = 25;
        private bool ssl = true;
        private bool sendLargeAttachments = false;

        private string email = "";
        private string username = "";
        private string encPsw = "";
        private string psw = "";
        private string defaultPriority = "NORMAL";

        /// <summary>
        /// Stored and saved as text, with a default of "0". TypeString, by contrast, is never read
        /// from or written to the file.
        /// </summary>
        private string type = "0";
        private string typeString = "";

        private string clientID = "";
        private string tenantID = "";
        private string encClientSecret = "";
        private string clientSecret = "";

        private bool saveToSentItems = true;

        public MailPars(bool readFromConfigFile)
        {
            if (readFromConfigFile) ReadFromFile();
        }

        /// <summary>
        /// Reads line i into setting i, in the order WriteToFile writes them. The loop stops at end
        /// of stream, so a shorter file leaves the later settings at their defaults. For example,
        /// an 11-line file leaves SaveToSentItems true and SendLargeAttachments false. Nothing
        /// happens if ConfigFile is empty or the file is missing.
        /// </summary>
        private void ReadFromFile()
        {
            if (Program.ConfigFile != "" && File.Exists(Program.ConfigFile))
            {
                StreamReader r = new StreamReader(Program.ConfigFile);

                // Only indexes 0 to 12 read a line; index 13 falls to default and reads nothing.
                for (int i = 0; i < 14; i++)
                {
                    if (r.EndOfStream) break;

                    switch (i)
                    {
                        case 0:
                            Host = r.ReadLine();
                            break;
                        case 1:
                            string p = r.ReadLine();
                            // A non-numeric port line is ignored, which keeps the earlier value
                            // (25 unless it was set).
                            try
                            {
                                Port = int.Parse(p);
                            }
                            catch { }
                            break;
                        case 2:
                            string s = r.ReadLine();
                            if (s == "true")
                                SSL = true;
                            else
                                SSL = false;
                            break;
                        case 3:
                            Email = r.ReadLine();
                            break;
                        case 4:
                            Username = r.ReadLine();
                            break;
                        case 5:
                            EncPsw = r.ReadLine();
                            // If unprotecting throws CryptographicException, both the encrypted
                            // and the clear password are blanked. Loading then continues with the
                            // remaining lines instead of failing.
                            try
                            {
                                Psw = DP.Unprotect(EncPsw, mpentr, DataProtectionScope.CurrentUser);
                            }
                            catch (CryptographicException)
                            {
                                EncPsw = "";
                                Psw = "";
                            }
                            break;
                        case 6:
                            DefaultPriority = r.ReadLine();
                            break;
                        case 7:
                            Type = r.ReadLine();
                            break;
                        case 8:
                            ClientID = r.ReadLine();
                            break;
                        case 9:
                            TenantID = r.ReadLine();
                            break;
                        case 10:
                            // The client secret is handled the same way as the password line.
                            EncClientSecret = r.ReadLine();
                            try
                            {
                                ClientSecret = DP.Unprotect(EncClientSecret, mpentr, DataProtectionScope.CurrentUser);
                            }
                            catch (CryptographicException)
                            {
                                EncClientSecret = "";
                                ClientSecret = "";
                            }
                            break;
                        case 11:
                            string ss = r.ReadLine();
                            if (ss == "true")
                                SaveToSentItems = true;
                            else
                                SaveToSentItems = false;
                            break;
                        case 12:
                            string s2 = r.ReadLine();
                            if (s2 == "true")
                                SendLargeAttachments = true;
                            else
                                SendLargeAttachments = false;
                            break;
                        default:
                            break;
                    }
                }

                r.Close();
            }
        }

        public void Save()
        {
            WriteToFile();
        }

        /// <summary>
        /// Writes from psw and clientSecret, not from EncPsw or EncClientSecret, so setting the
        /// encrypted properties has no effect on what is saved.
        /// </summary>
        private void WriteToFile()
        {
            // With an empty ConfigFile nothing is written and no error is raised.
            if (Program.ConfigFile != "")
            {
                // Creates the parent folder first so that the StreamWriter can open the file when
                // that folder does not exist yet.
                string path = Path.GetDirectoryName(Program.ConfigFile);
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);

                // The false argument truncates, so the file is replaced rather than appended to.
                StreamWriter w = new StreamWriter(Program.ConfigFile, false, System.Text.Encoding.UTF8);

                w.WriteLine(host);
                w.WriteLine(port.ToString());

                // Booleans are written as lowercase "true" or "false" so that ReadFromFile's exact
                // comparison matches them.
                if (ssl)
                    w.WriteLine("true");
                else
                    w.WriteLine("false");

                w.WriteLine(email);
                w.WriteLine(username);

                // The password is always protected and written, even when psw is empty.
                string entP = DP.Protect(psw, mpentr, DataProtectionScope.CurrentUser);
                w.WriteLine(entP);

                w.WriteLine(defaultPriority);

                w.WriteLine(type);
                w.WriteLine(clientID);
                w.WriteLine(tenantID);

                // An empty client secret is written as a blank line instead of being protected.
                string entCS = "";
                if (clientSecret != "")
                {
                    entCS = DP.Protect(clientSecret, mpentr, DataProtectionScope.CurrentUser);
                }
                w.WriteLine(entCS);

                if (saveToSentItems)
                    w.WriteLine("true");
                else
                    w.WriteLine("false");

                if (sendLargeAttachments)
                    w.WriteLine("true");
                else
                    w.WriteLine("false");

                w.Close();
            }
        }

        public string ClientID { get => clientID; set => clientID = value; }
        public string TenantID { get => tenantID; set => tenantID = value; }
        public string EncClientSecret { get => encClientSecret; set => encClientSecret = value; }
        public string ClientSecret { get => clientSecret; set => clientSecret = value; }

        public string Host { get => host; set => host = value; }
        public int Port { get => port; set => port = value; }
        public bool SSL { get => ssl; set => ssl = value; }
        public bool SaveToSentItems { get => saveToSentItems; set => saveToSentItems = value; }
        public bool SendLargeAttachments { get => sendLargeAttachments; set => sendLargeAttachments = value; }
        public string Type { get => type; set => type = value; }
        public string Email { get => email; set => email = value; }
        public string Username { get => username; set => username = value; }
        public string EncPsw { get => encPsw; set => encPsw = value; }
        public string Psw { get => psw; set => psw = value; }

        /// <summary>
        /// Builds a one-line summary. For example, host "H", port 587 with SSL on gives "H - " +
        /// the translated PORT label + " 587 (SSL)". With SSL off the text ends in a trailing
        /// space, and an empty host gives "" whatever the port.
        /// </summary>
        public string HostPortSSL
        {
            get
            {
                string s = "";
                if (ssl) s = "(SSL)";
                if (host != "") return host + " - " + Program.TranslateText("PORT", "prievadas") + " " + port.ToString() + " " + s;
                return "";
            }
        }

        public string UserInfo { get => username; }

        /// <summary>
        /// Shows a fixed nine-asterisk mask whatever the password length, or "" when no password is
        /// set, so the clear text never reaches the display.
        /// </summary>
        public string PswInfo
        {
            get
            {
                if (psw != "") return "*********";
                return "";
            }
        }

        public string DefaultPriority { get => defaultPriority; set => defaultPriority = value; }
        public string TypeString { get => typeString; set => typeString = value; }
    }
}
