using System;

namespace MeldaTra.Helper
{
    public class SysHelper
    {
        private static bool _isWin7;

        public static void CheckOSVersion()
        {
            // Get version of the os
            OperatingSystem os = Environment.OSVersion;

            // Major version 4 and 5.0 are rejected. Any other major version, such as 3 or 10,
            // returns without error and leaves isWin7 false.
            switch (os.Version.Major)
            {
                case 4:
                    throw new Exception("Only XP, Vista and later supported.");
                case 5:
                    if (os.Version.Minor >= 1)
                    {
                        return;
                    }
                    else
                    {
                        throw new Exception("Only XP, Vista and later supported.");
                    }
                case 6:
                    // For 6.1 and later, which covers Windows 7 and 8, isWin7 is set. It stays
                    // false until CheckOSVersion has run.
                    if ((os.Version.Major == 6 && os.Version.Minor >= 1) || os.Version.Major > 6)
                    {
                        _isWin7 = true;
                    }
                    return;
            }
        }

        public static bool isWin7
        {
            get { return _isWin7; }
        }
    }
}
