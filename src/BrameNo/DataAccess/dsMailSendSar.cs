/*
 * Typed data set and table adapter for mail records: GetData fills a MailSendInitSelDataTable with
 * what MailSendInitSel returns for one record, MailSendInfoUpd writes the message fields, and
 * MailSendRezUpd stores the outcome of a send. Connection must be set before any call. Every call
 * goes through StoredProcedure, which prefixes dbo. and sends nulls as DBNull. The two updates
 * open a closed connection for the call and close it again, and the data adapter does the same for
 * GetData.
 */
using System.Data;
using System.Data.SqlClient;

namespace BrameNo.DataAccess.UCSendMailSendSarItem
{
    public class dsMailSendSar : DataSet
    {
        /// <summary>
        /// Rows of stored procedure MailSendInitSel: MailSendSarID, Recipients, CC, BCC, Subject,
        /// Message, AttachPath, Priority.
        /// </summary>
        public class MailSendInitSelDataTable : DataTable
        {
            /// <summary>
            /// Count and the indexer pass straight through to Rows, so table[0] is the first row
            /// the procedure returned, and an index at or past Count throws from the row
            /// collection.
            /// </summary>
            public int Count => Rows.Count;

            public DataRow this[int index] => Rows[index];
        }
    }
}

namespace BrameNo.DataAccess.UCSendMailSendSarItem.dsMailSendSarTableAdapters
{
    /// <summary>
    /// Calls the mail record's stored procedures over Connection.
    /// </summary>
    public class MailSendInitSelTableAdapter
    {
        public SqlConnection Connection { get; set; }

        public dsMailSendSar.MailSendInitSelDataTable GetData(int? mailSendSarID)
        {
            return StoredProcedure.Fill(new dsMailSendSar.MailSendInitSelDataTable(), StoredProcedure.Create(Connection, "MailSendInitSel", ("@MailSendSarID", mailSendSarID)));
        }

        public int MailSendInfoUpd(int? mailSendSarID, string recipients, string cc, string bcc, string subject, string message, string attachPath, string priority)
        {
            return StoredProcedure.Execute(StoredProcedure.Create(Connection, "MailSendInfoUpd", ("@MailSendSarID", mailSendSarID), ("@Recipients", recipients), ("@CC", cc), ("@BCC", bcc),
                ("@Subject", subject), ("@Message", message), ("@AttachPath", attachPath), ("@Priority", priority)));
        }

        /// <summary>
        /// Each argument left null reaches the procedure as DBNull, so a caller that only has part
        /// of the result still gets one call with the other fields null.
        /// </summary>
        public int MailSendRezUpd(int? mailSendSarID, DateTime? sentDate, string errMessage, bool? isError, bool? isSent, string sentFromEmail,
            string sentFromHostname, string sentUsingUsername, bool? sentUsingSSL, int? sentUsingPort)
        {
            return StoredProcedure.Execute(StoredProcedure.Create(Connection, "MailSendRezUpd", ("@MailSendSarID", mailSendSarID), ("@SentDate", sentDate), ("@ErrMessage", errMessage),
                ("@IsError", isError), ("@IsSent", isSent), ("@SentFromEmail", sentFromEmail), ("@SentFromHostname", sentFromHostname),
                ("@SentUsingUsername", sentUsingUsername), ("@SentUsingSSL", sentUsingSSL), ("@SentUsingPort", sentUsingPort)));
        }
    }
}
