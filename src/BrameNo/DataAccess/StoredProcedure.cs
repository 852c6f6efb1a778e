using System.Data;
using System.Data.SqlClient;

namespace BrameNo.DataAccess
{
    /// <summary>
    /// Builds and runs stored procedure calls for the table adapters. A null value is sent as
    /// DBNull.
    /// </summary>
    internal static class StoredProcedure
    {
        public static SqlCommand Create(SqlConnection connection, string name, params (string Name, object Value)[] parameters)
        {
            SqlCommand command = new SqlCommand("dbo." + name, connection) { CommandType = CommandType.StoredProcedure };
            foreach (var parameter in parameters)
            {
                command.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>
        /// Fills table with the rows that the call returns.
        /// </summary>
        public static T Fill<T>(T table, SqlCommand command) where T : DataTable
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Opens the connection for the call when it is closed, and closes it again afterwards.
        /// </summary>
        public static int Execute(SqlCommand command)
        {
            bool wasClosed = command.Connection.State == ConnectionState.Closed;
            if (wasClosed) command.Connection.Open();
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (wasClosed) command.Connection.Close();
            }
        }
    }
}
