/*
 * Unlike SQL Server, each Execute opens a new in-memory SQLite connection and attaches the file as
 * dbo, so temporary tables and transactions do not outlive one batch or procedure call. A
 * procedure is a script read from procedures/NAME.sql on every call.
 */
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>One result set of a statement: column names, their declared types and the rows.</summary>
    public class ResultSet
    {
        public string[] Names;
        public string[] DeclaredTypes;
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>
    /// Runs SQL against the SQLite file, attached under the name dbo so that dbo.Table names work.
    /// </summary>
    public class Database
    {
        private readonly string file;
        private readonly string folder;

        public Database(string file, string folder)
        {
            this.file = file;
            this.folder = folder;
        }

        public void CreateSchema()
        {
            Execute(File.ReadAllText(Path.Combine(folder, "schema.sql")), new Dictionary<string, object>(), out _);
        }

        /// <summary>Runs procedures/NAME.sql with the call's named parameters.</summary>
        public List<ResultSet> ExecuteProcedure(string name, Dictionary<string, object> parameters, out int affected)
        {
            name = name.Replace("[", "").Replace("]", "");
            if (name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) name = name.Substring(4);
            string path = Path.Combine(folder, "procedures", name + ".sql");
            // The text matches SQL Server's message, but the client receives it as error 50000
            // through TdsSession.
            if (!File.Exists(path)) throw new InvalidOperationException("Could not find stored procedure '" + name + "'.");
            return Execute(File.ReadAllText(path), parameters, out affected);
        }

        public List<ResultSet> Execute(string sql, Dictionary<string, object> parameters, out int affected)
        {
            List<ResultSet> results = new List<ResultSet>();
            using (SqliteConnection connection = new SqliteConnection("Data Source=:memory:;Default Timeout=30"))
            {
                connection.Open();
                using (SqliteCommand attach = new SqliteCommand("ATTACH DATABASE @file AS dbo", connection))
                {
                    attach.Parameters.AddWithValue("@file", file);
                    attach.ExecuteNonQuery();
                }
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    foreach (var parameter in parameters)
                    {
                        command.Parameters.AddWithValue(parameter.Key, ToSqlite(parameter.Value));
                    }
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount == 0) continue;
                            ResultSet result = new ResultSet { Names = new string[reader.FieldCount], DeclaredTypes = new string[reader.FieldCount] };
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                result.Names[i] = reader.GetName(i);
                            }
                            while (reader.Read())
                            {
                                object[] row = new object[reader.FieldCount];
                                reader.GetValues(row);
                                result.Rows.Add(row);
                                if (result.Rows.Count == 1) ReadDeclaredTypes(reader, result);
                            }
                            if (result.Rows.Count == 0) ReadDeclaredTypes(reader, result);
                            results.Add(result);
                        }
                        while (reader.NextResult());
                        affected = reader.RecordsAffected;
                    }
                }
            }
            return results;
        }

        private static void ReadDeclaredTypes(SqliteDataReader reader, ResultSet result)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                try
                {
                    result.DeclaredTypes[i] = reader.GetDataTypeName(i);
                }
                catch (InvalidOperationException)
                {
                    result.DeclaredTypes[i] = "";
                }
            }
        }

        /// <summary>Dates are kept as text, flags as 0 and 1.</summary>
        private static object ToSqlite(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime date) return date.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (value is bool flag) return flag ? 1 : 0;
            return value;
        }
    }
}
