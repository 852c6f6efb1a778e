/*
 * Entry point that prepares paths and translations, installs crash logging and runs FMain with the
 * command line, turning the form's OK into the exit code. Main fills the static path fields from
 * the executable's folder and the current Windows user, creates working folders, then loads
 * translation.txt through Dict. TranslateText reads that dictionary wherever a caption is needed,
 * so Dict must run after translationFile is set. Log is attached to both global exception events
 * and writes to the first folder that accepts the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Security.Principal;

namespace BrameNo
{
    static class Program
    {
        // Kintamieji saugojim visą paslaugos konfigūraciją

        public static string AppName
        {
            get
            {
                return TranslateText("ADDFEATURES", "Fendezo - papildomos funkcijos");
            }
        }

        public static string AppStartup
        {
            get
            {
                return appStartup;
            }
        }

        public static string WinVart
        {
            get
            {
                return winVart;
            }
        }

        public static string ConfigFile
        {
            get
            {
                return configFile;
            }
        }

        public static string DefaultsFile
        {
            get
            {
                return defaultsFile;
            }
        }
        public static string TranslationFile
        {
            get
            {
                return translationFile;
            }
        }

        private static string appStartup = "";
        private static string winVart = "";
        private static string configFile = "";
        private static string defaultsFile = "";
        private static string translationFile = "";

        [STAThread]
        static int Main(string[] args)
        {
            string[] cPar; ;
            // When started with no arguments, Main substitutes task 2 with three arguments, which
            // FMain opens as an empty mail form.
            if (args.Length == 0)
            {
                cPar = new String[3];
                cPar[0] = "2";
                cPar[1] = "<PASSWORD>";
                cPar[2] = "4.0.0";
            }
            else
            {
                cPar = args;
            }


            //Examine args
            if (cPar.Length < 3)
            {
                // Fewer than three arguments exit with 160 before any path is set. TranslationFile
                // is still empty here, so both captions fall back to their default text.
                MessageBox.Show(TranslateText("INVALIDSETT", "Netinkami parametrai"), TranslateText("ADDFEATURES", "Fendezo - papildomos funckijos"));
                return 160;
            }

            // Set up app startup directory
            try
            {
                appStartup = Path.GetDirectoryName(Application.ExecutablePath);

                //Config file = appstartup + \ExtKonfig\winVart.dat
                winVart = WindowsIdentity.GetCurrent().Name;
                configFile = appStartup + "\\ExtKonfig\\" + winVart.Replace("\\", "_") + ".dat";
            }
            catch (System.SystemException)
            {
                configFile = "";
            }

            // Set up app defaults file
            try
            {
                appStartup = Path.GetDirectoryName(Application.ExecutablePath);

                //Defaults file = appstartup + \mailDef.dat
                defaultsFile = appStartup + "\\\\mailDef.dat";
            }
            catch (System.SystemException)
            {
                defaultsFile = "";
            }

            try
            {
                // Inside these blocks the local Path string hides System.IO.Path. Failures to
                // create the folder are ignored, so later code cannot rely on the folders
                // existing.
                string Path = appStartup + "\\\\ExtKonfig";
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }
            }
            catch
            {
            }

            try
            {
                string Path = appStartup + "\\\\GoogleCache";
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }
            }
            catch
            {
            }

            try
            {
                string Path = appStartup + "\\\\MSALCache";
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }
            }
            catch
            {
            }

            try
            {
                appStartup = Path.GetDirectoryName(Application.ExecutablePath);

                //Translation file = appstartup + \translation.txt
                translationFile = appStartup + "\\\\translation.txt";
            }
            catch (System.SystemException)
            {
                translationFile = "";
            }


            // Set up the dictionary translating all use cases into text
            Dict();

            // Nustatome globalius unhandled handlerius, kad nebebūtų tylaus kritimo
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // Catch mode, set before the form is created, routes UI-thread exceptions to
            // ThreadException instead of the default dialog. Both handlers only log.
            Application.ThreadException += (s, e) => Log(e.Exception, "UI thread");
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Log(e.ExceptionObject as Exception, "AppDomain");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FMain form = new FMain(cPar);
            Application.Run(form);
            // Tasks that end through Environment.Exit never return here; otherwise OK gives 0 and
            // a failed task gives 22.
            if (form.OK)
            {
                return 0;
            }
            return 22;

        }


        /// <summary>
        /// The entry is stamped with local time, source and user name and holds ex.ToString(), or
        /// nothing when ex is null. It is appended to log_&lt;user&gt;.txt in the base folder, or
        /// in LocalApplicationData\BrameNo if that fails; if both fail the entry is dropped without
        /// throwing.
        /// </summary>
        public static void Log(Exception? ex, string source)
        {
            string msg =
                $"==== {DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{source}] {Environment.UserName} ====\r\n{ex}\r\n\r\n";

            string file = "log_" + Environment.UserName + ".txt";

            foreach (string dir in new[] { AppContext.BaseDirectory, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BrameNo") })
            {
                try
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, file), msg);
                    return;                 // pavyko – lauksim tik pirmo darbinio
                }
                catch
                {
                    /* test next */
                }
            }
        }

        /// <summary>
        /// Builds the dictionary only when the translation file exists; otherwise dict stays null.
        /// Each line containing an equals sign is split on it, so FENDEZO=Mail maps FENDEZO to Mail
        /// and A=B=C stores B. Add throws on a repeated alias.
        /// </summary>
        public static void Dict()
        {
            if (TranslationFile != "" && File.Exists(TranslationFile))
            {
                StreamReader sr = new StreamReader(TranslationFile);
                dict = new Dictionary<string, string>();
                while (!sr.EndOfStream)
                {
                    string str = sr.ReadLine();
                    if (str != "" && str.Contains("="))
                    {
                        string[] result = str.Split('=');
                        dict.Add(result[0], result[1]);
                    }
                }
                sr.Close();
            }
        }

        private static Dictionary<string, string>? dict;

        public static Dictionary<string, string>? getDictionary()
        {
            return dict;
        }

        /// <summary>
        /// The dictionary is consulted only if the translation file exists at call time. A missing
        /// alias or an empty translation returns defaultText.
        /// </summary>
        public static string TranslateText(string alias, string defaultText)
        {
            // paduodam alias į dictionary ir jis grąžina reikiamą išversti aliaso vertę
            string result = "";

            if (File.Exists(TranslationFile))
            {
                string result1 = "";

                if (getDictionary().TryGetValue(alias, out result1))
                {
                    result = result1;
                }
            }

            if (result == "")
            {
                result = defaultText;
            }

            return result;
        }



    }

}
