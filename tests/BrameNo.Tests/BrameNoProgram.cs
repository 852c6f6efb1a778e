using System.Diagnostics;
using System.Security.Principal;

namespace BrameNo.Tests
{
    /// <summary>
    /// Starts the built BrameNo.exe under Mono as the ERP starts it, and writes the files that
    /// the program reads beside it.
    /// </summary>
    internal static class BrameNoProgram
    {
        public const string Key = "LAUNCH_KEY_PLACEHOLDER";

        /// <summary>Exit code 1223, a window closed without the tool's work, as Linux passes it on (modulo 256).</summary>
        public const int Cancelled = 1223 % 256;

        public static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        public static string SettingsFile =>
            Path.Combine(Folder, "ExtKonfig", WindowsIdentity.GetCurrent().Name.Replace("\\", "_") + ".dat");

        public static Process Start(params string[] args) => Start(info => { }, args);

        /// <summary>Starts the program after setup has changed how it is started.</summary>
        public static Process Start(Action<ProcessStartInfo> setup, params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", Quote(Path.Combine(Folder, "BrameNo.exe")) + " " + string.Join(" ", args.Select(Quote)))
            {
                UseShellExecute = false,
                WorkingDirectory = Folder,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            setup(info);
            return Process.Start(info);
        }

        /// <summary>Waits for the program to end and gives its exit code.</summary>
        public static int ExitCode(Process process)
        {
            if (!process.WaitForExit(60000))
            {
                process.Kill();
                throw new TimeoutException("BrameNo did not end.");
            }
            return process.ExitCode;
        }

        /// <summary>Runs the program to its end and gives its exit code.</summary>
        public static int Run(params string[] args)
        {
            using (Process process = Start(args))
            {
                return ExitCode(process);
            }
        }

        /// <summary>The mail defaults (mailDef.dat) beside the program.</summary>
        public static string DefaultsFile => Path.Combine(Folder, "mailDef.dat");

        /// <summary>Writes the user's SMTP settings: host, port, SSL off, sender, no password.</summary>
        public static void WriteSmtpSettings(int port, string sender)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllLines(SettingsFile, new[] { "127.0.0.1", port.ToString(), "false", sender, "", "", "NORMAL", "0" });
        }

        private static string Quote(string arg) => "\"" + arg.Replace("\"", "\\\"") + "\"";
    }
}
