// Stand-in for the Fendezo ERP's SQL Server, which can't be had here: it listens on a loopback
// port and speaks enough of SQL Server's wire protocol (TDS 7.4) for the SqlClient that BrameNo
// and its tests use. The data lives in a SQLite file, attached as "dbo"; schema.sql creates the
// tables and each stored procedure is one SQL file in procedures/.
//
// Usage: SqlServer PORT DATABASE_FILE
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            Database database = new Database(Path.GetFullPath(args[1]), AppContext.BaseDirectory);
            database.CreateSchema();

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Task.Run(() => new TdsSession(client, database).Run());
            }
        }
    }
}
