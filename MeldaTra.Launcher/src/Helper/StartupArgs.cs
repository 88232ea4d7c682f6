/*
 * Holds startup options read from the command line in static properties that the launcher reads
 * while starting. The static constructor fills defaults, and assigning CommandLineArgs parses each
 * argument as key or key:value and overwrites the matching option, so any option not given keeps
 * its default. The setters are private, so after start only the parser changes them.
 */
using System;

namespace MeldaTra.Launcher.Helper
{
    public static class StartupArgs
    {
        /// <summary>
        /// Runs before the first use of any member, so the defaults are in place before
        /// CommandLineArgs is assigned; Language stays null and IgnoreSingleInstance stays false.
        /// </summary>
        static StartupArgs()
        {
            EnableSplash = true;
            DefaultSkin = false;
            SkinName = "MeldaTra_Skin";
            OverrideLang = false;
            RegenContacts = false;
            DisableFont = false;
            FontName = "Segoe UI";
            FontSize = 9;
            EnableDPI = true;
        }

        private static string[] _commandLineArgs;
        public static string[] CommandLineArgs
        {
            get { return _commandLineArgs; }
            set
            {
                _commandLineArgs = value;
                // An empty array skips parsing and keeps every default.
                if (_commandLineArgs.Length > 0)
                {
                    ParseCommandLine();
                }
            }
        }

        private static void ParseCommandLine()
        {
            string key;
            string value = string.Empty;
            string[] arr;

            // Every argument is checked, including the program path that
            // Environment.GetCommandLineArgs puts first in Program; a path such as C:\Apps\x.exe
            // splits into key "C" and falls to the default case. When a key repeats, the last one
            // wins.
            foreach (string arg in _commandLineArgs)
            {
                // Splits at the first colon only: "lang:zh-TW" gives key "lang" and value "zh-TW",
                // and "fontname:A:B" keeps "A:B" as the value. Keys are lowered before matching,
                // but values keep their case.
                arr = arg.Split(":".ToCharArray(), 2);
                key = arr[0];
                if (arr.Length > 1)
                {
                    value = arr[1];
                }
                else
                {
                    value = string.Empty;
                }
                switch (key.ToLower())
                {
                    case "nosingle":
                        IgnoreSingleInstance = true;
                        break;
                    case "nosplash":
                        EnableSplash = false;
                        break;
                    case "skin":
                        SkinName = value;
                        break;
                    case "defaultskin":
                        DefaultSkin = true;
                        break;
                    case "lang":
                        OverrideLang = true;
                        Language = value;
                        break;
                    case "regencontact":
                        RegenContacts = true;
                        break;
                    case "disablefont":
                        DisableFont = true;
                        break;
                    case "fontname":
                        FontName = value;
                        break;
                    case "fontsize":
                        // Convert.ToInt32 throws on an empty or non-numeric value, such as a bare
                        // "fontsize".
                        FontSize = Convert.ToInt32(value);
                        break;
                    case "disabledpi":
                        EnableDPI = false;
                        break;
                    default: break;
                }
            }

        }

        public static bool EnableDPI { get; private set; }

        public static bool OverrideLang { get; private set; }

        public static string Language { get; private set; }

        public static bool IgnoreSingleInstance { get; private set; }

        public static bool EnableSplash { get; private set; }
        
        public static string SkinName { get; private set; }

        public static bool DefaultSkin { get; private set; }

        public static bool RegenContacts { get; private set; }

        public static bool DisableFont { get; private set; }

        public static string FontName { get; private set; }

        public static int FontSize { get; private set; }
    }
}
