using System.Diagnostics;

namespace BrameNo.Tests
{
    /// <summary>
    /// Drives the program's windows on the test display with xdotool, as a user would.
    /// </summary>
    internal static class Screen
    {
        /// <summary>
        /// The newest visible window whose title is title. xdotool matches the window's WM_NAME,
        /// where Mono stores a letter beyond ASCII as several bytes, so such a letter matches any.
        /// </summary>
        public static string WaitWindow(string title, int atLeast = 1)
        {
            string pattern = "^" + new string(title.Select(c => c < 128 ? c : '\u0001').ToArray()).Replace("\u0001", ".+") + "$";
            for (int i = 0; i < 300; i++)
            {
                string[] windows = XDoTool("search --onlyvisible --name \"" + pattern + "\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (windows.Length >= atLeast)
                {
                    // The window is shown before the tool fills it.
                    Thread.Sleep(1500);
                    return windows.Last();
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No window \"" + title + "\".");
        }

        /// <summary>Clicks at x, y inside the window, which takes the keyboard.</summary>
        public static void Click(string window, int x, int y)
        {
            XDoTool("windowfocus --sync " + window);
            XDoTool("mousemove --window " + window + " " + x + " " + y + " click 1");
            Thread.Sleep(300);
        }

        /// <summary>Replaces the text of the field under x, y with text.</summary>
        public static void ReplaceText(string window, int x, int y, string text)
        {
            Click(window, x, y);
            XDoTool("key End shift+Home");
            Type(text);
        }

        /// <summary>Types text, quoted for the xdotool command line.</summary>
        public static void Type(string text)
        {
            XDoTool("type --delay 20 \"" + text + "\"");
        }

        /// <summary>Presses keys in the window that has the keyboard.</summary>
        public static void Key(string keys)
        {
            XDoTool("key " + keys);
            Thread.Sleep(300);
        }

        /// <summary>
        /// Presses Return in a message box with that title, by default the second window of that
        /// title; a message box with no title is found by its OK button.
        /// </summary>
        public static void AnswerMessageBox(string title, int windowsOfThatTitle = 2)
        {
            XDoTool("windowfocus --sync " + WaitWindow(title, windowsOfThatTitle) + " key Return");
        }

        private static string XDoTool(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
