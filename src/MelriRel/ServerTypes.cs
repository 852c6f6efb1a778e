/*
 * Builds a two-column DataTable of mail-server options: ID "0" for SMTP with basic authentication,
 * and "1" and "2" for the two Microsoft Graph variants.
 */
using System.Data;
using System.Data;

namespace MelriRel
{
    public static class ServerTypes
    {
        public static DataTable GetServerTypes()
        {
            // Both columns are created without a type, so they default to string and the IDs are
            // stored as text, not numbers.
            DataTable ret = new DataTable() { Columns = { new DataColumn("ID"), new DataColumn("Pavad") } };

            // SMTP
            var nRw = ret.NewRow();
            nRw["ID"] = "0";
            nRw["Pavad"] = "SMTP (Basic authentication)";
            ret.Rows.Add(nRw);

            // Microsoft Graph Message
            nRw = ret.NewRow();
            nRw["ID"] = "1";
            nRw["Pavad"] = "Microsoft Graph (Modern authentication)";
            ret.Rows.Add(nRw);

            // Microsoft Graph Message with client sercret
            nRw = ret.NewRow();
            nRw["ID"] = "2";
            nRw["Pavad"] = "Microsoft Graph (Modern authentication with client secret)";
            ret.Rows.Add(nRw);

            return ret;
        }
    }
}
