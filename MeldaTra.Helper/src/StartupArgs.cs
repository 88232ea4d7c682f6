/*
 * Turns command-line words into static flags when the arguments are assigned: nosingle sets
 * IgnoreSingleInstance and nosplash clears EnableSplash.
 */
using System;

namespace MeldaTra.Helper
{
    public static class StartupArgs {

        private static string[] _commandLineArgs;

        /// <summary>
        /// Splash starts enabled, so only a nosplash argument turns it off, while
        /// IgnoreSingleInstance starts false.
        /// </summary>
        static StartupArgs() {
            EnableSplash = true;
        }

        public static string[] CommandLineArgs {
            get { return _commandLineArgs; }

            set {
                _commandLineArgs = value;

                // Flags are only ever set, never reset, so a later assignment keeps earlier
                // switches, and unknown words are ignored.
                if (_commandLineArgs.Length > 0) {
                    foreach (string str in _commandLineArgs) {
                        // ToLower makes matching case-insensitive, so NoSplash also clears
                        // EnableSplash.
                        switch (str.ToLower()) {
                            case "nosingle":
                                IgnoreSingleInstance = true;
                                break;

                            case "nosplash":
                                EnableSplash = false;
                                break;
                        }
                    }
                }
            }
        }

        private static bool _IgnoreSingleInstance;
        public static bool IgnoreSingleInstance {
            get { return _IgnoreSingleInstance; }
            private set { _IgnoreSingleInstance = value; }
        }

        private static bool _EnableSplash;
        public static bool EnableSplash {
            get { return _EnableSplash; }
            private set { _EnableSplash = value; }
        }
    }
}
