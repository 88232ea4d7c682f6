using System;
using System.Collections.Generic;

namespace MeldaTra.Interfaces.Helper
{
    public class SysHelper
    {
        private static bool _isWin7;

        public static void CheckOSVersion()
        {
            // Get version of the os
            OperatingSystem os = Environment.OSVersion;

            // Major version 4 and 5.0 are rejected. A major version above 6, such as 10, sets
            // isWin7; any other, such as 3, returns without error and leaves isWin7 false.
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
                default:
                    if (os.Version.Major > 6)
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

        /// <summary>
        /// Windows XP is NT 5.1 (5.2 for its 64-bit edition); other systems, Unix among them,
        /// give false.
        /// </summary>
        public static bool IsWinXp
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor >= 1;
            }
        }

        /// <summary>
        /// Returns name when it is not in used, else the first of "name (2)", "name (3)", ...
        /// that is not.
        /// </summary>
        public static string GenerateUniqueName(List<string> used, string name)
        {
            string candidate = name;
            for (int i = 2; used.Contains(candidate); i++)
                candidate = String.Format("{0} ({1})", name, i);
            return candidate;
        }
    }
}
