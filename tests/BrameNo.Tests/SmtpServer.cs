using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace BrameNo.Tests
{
    /// <summary>
    /// A real SMTP server on a loopback port (Debian's python3-aiosmtpd) that stores each
    /// message it receives in a maildir.
    /// </summary>
    internal sealed class SmtpServer : IDisposable
    {
        private readonly Process process;
        private readonly string maildir = Path.Combine(Path.GetTempPath(), "brameno-mail-" + Guid.NewGuid().ToString("N"));

        /// <summary>Listens on port, or on a free port when port is 0.</summary>
        public SmtpServer(int port = 0)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, port);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            foreach (string sub in new[] { "tmp", "new", "cur" }) Directory.CreateDirectory(Path.Combine(maildir, sub));
            process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m aiosmtpd -n -l 127.0.0.1:" + Port + " -c aiosmtpd.handlers.Mailbox " + maildir) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("The SMTP server did not start.");
        }

        public int Port { get; }

        /// <summary>The messages received so far, as raw text.</summary>
        public string[] Messages => Directory.GetFiles(Path.Combine(maildir, "new")).Select(File.ReadAllText).ToArray();

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.Dispose();
            Directory.Delete(maildir, true);
        }
    }
}
