using System;

namespace JalsaRa.BL
{
    /// <summary>
    /// Operating system checks
    /// </summary>
    public static class OsHelper
    {
        /// <summary>
        /// True on Windows XP (Windows NT 5.1, and 5.2 for XP x64)
        /// </summary>
        public static bool IsWindowsXP()
        {
            OperatingSystem os = Environment.OSVersion;

            return os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor >= 1;
        }
    }
}
