/*
 * Lets a sender pass messages to whoever subscribes. Each Send method wraps its arguments in a
 * SendInfoEventArgs and raises SendInfoH, while RenewIrangaTreeInfo raises the separate
 * RenewIrangaTreeInfoH. The events are invoked directly, so a handler must be subscribed to the
 * matching event before any of these methods is called.
 */
using BrameNo.EHCommon.EventArgs;

namespace BrameNo.EHCommon
{
    public class SendInfo
    {
        public delegate void SendInfoHandler(object sender, SendInfoEventArgs e);
        public event SendInfoHandler SendInfoH;

        public delegate void RenewIrangaTreeInfoHandler(object sender, SendInfoEventArgs e);
        public event RenewIrangaTreeInfoHandler RenewIrangaTreeInfoH;

        public SendInfo()
        {
        }        

        public void SendID(int id)
        {
            SendInfoH(this, new SendInfoEventArgs(id));
        }

        public void SendText(string text)
        {
            SendInfoH(this, new SendInfoEventArgs(text));
        }

        public void SendText(string text, bool ok)
        {
            SendInfoH(this, new SendInfoEventArgs(text, ok));
        }

        public void SendIDAndText(int id, string text)
        {
            SendInfoH(this, new SendInfoEventArgs(id, text));
        }

        /// <summary>
        /// Only this method raises RenewIrangaTreeInfoH. It carries the irangaID, kodas and pavad
        /// fields instead of ID or Text.
        /// </summary>
        public void RenewIrangaTreeInfo(int irangaID, string kodas, string pavad)
        {
            RenewIrangaTreeInfoH(this, new SendInfoEventArgs(irangaID, kodas, pavad));
        }

        public void SendEmail(string email)
        {
            SendInfoH(this, new SendInfoEventArgs(true, email));
        }

    }
}
