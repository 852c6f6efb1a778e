/*
 * Holds one outgoing mail message as plain data. Recipient, copy and attachment lists arrive as
 * single delimited strings through write-only setters, which split them into arrays. Subject, body
 * and the other fields are set directly, and callers read the arrays back.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;

namespace BrameNo.STCommon
{
    public class MailMsg
    {
        public string ToList
        {
            set
            {
                string value1 = value;
                value1=value1.Replace(",",";").Replace(" ","");
                if (value != "")
                    To = value1.Split(';');
                else
                    To = null;
            }
        }

        public string BCCList
        {
            set
            {
                string value1 = value;
                value1 = value1.Replace(",", ";").Replace(" ", "");
                if (value != "")
                    BCC = value1.Split(';');
                else
                    BCC = null;
            }
        }

        public string CCList
        {
            set
            {
                string value1 = value;
                value1 = value1.Replace(",", ";").Replace(" ", "");
                if (value != "")
                    CC = value1.Split(';');
                else
                    CC = null;
            }
        }

        public string AttachmentsList
        {
            set
            {
                // Splits only on semicolons and keeps commas and spaces, so a path containing them
                // stays one entry; an empty string gives null.
                if (value != "")
                    Attachments = value.Split(';');
                else
                    Attachments = null;
            }
        }

        public string[] To { get; set; }

        public string[] CC { get; set; }

        public string[] BCC { get; set; }
        
        
        public string[] Attachments { get; set; }
               
        public string Subject { get; set; }
               
        public string Body { get; set; }

        public string ReplyTo { get; set; }

        public string Priority { get; set; }

        public List<LinkedResource> LinkedResources { get; set; }

        public MailMsg()
        {
        }
    }
}
