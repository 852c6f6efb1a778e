/*
 * Carries the payload of a SendInfo event. Each constructor fills one group of fields, and the
 * read-only properties expose them. Strings that a constructor does not set stay empty, ints stay
 * zero and OK stays null.
 */
using System;

namespace BrameNo.EHCommon.EventArgs
{
    public class SendInfoEventArgs
    {
        private int id;
        private string text = "";
        /// <summary>
        /// This is nullable so that receivers can tell a plain text message (null) from one built
        /// with an explicit success flag.
        /// </summary>
        private bool? ok;

        private bool setEmail;
        private string email = "";

        private int irangaID;
        private string kodas = "";
        private string pavad = "";

        public SendInfoEventArgs(int id)
        {
            this.id = id;
        }

        public SendInfoEventArgs(int id, string text)
        {
            this.id = id;
            this.text = text;
        }

        public SendInfoEventArgs(string text)
        {
            this.text = text;
        }

        public SendInfoEventArgs(string text, bool ok)
        {
            this.text = text;
            this.ok = ok;
        }

        public SendInfoEventArgs(int irangaID, string kodas, string pavad)
        {
            this.irangaID = irangaID;
            this.kodas = kodas;
            this.pavad = pavad;
        }

        /// <summary>
        /// SendInfo.SendEmail uses this constructor. Afterwards SetEmail reads true and Email holds
        /// the address.
        /// </summary>
        public SendInfoEventArgs(bool setEmail, string email)
        {
            this.setEmail = true;
            this.email = email;
        }

        public int ID { get => id; }
        public bool? OK { get => ok; }
        public string Text { get => text; }
        public int IrangaID { get => irangaID; }
        public string Kodas { get => kodas; }
        public string Pavad { get => pavad; }
        public bool SetEmail { get => setEmail; }
        public string Email { get => email; }
    }
}
