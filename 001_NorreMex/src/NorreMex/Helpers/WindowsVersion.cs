namespace NorreMex.Helpers
{
    using System;
    using NorreMex.Enums;

    /// <summary>
    /// Informace o operačním systému.
    /// </summary>
    public static class WindowsVersion
    {
        /// <summary>
        /// Vrací název systému, u Windows s jeho typem (např. "XP (Microsoft Windows NT 5.1...)").
        /// </summary>
        public static string GetOSFullName()
        {
            var type = GetWindowsType();
            return type.HasValue ? string.Format("{0} ({1})", type.Value, Environment.OSVersion.VersionString) : Environment.OSVersion.VersionString;
        }

        /// <summary>
        /// True, když systém sám umí TLS 1.2 (Windows 7 a novější).
        /// </summary>
        public static bool IsOSNativeCompatible()
        {
            var type = GetWindowsType();
            return type.HasValue && type.Value >= WindowsTypes.Windows7;
        }

        private static WindowsTypes? GetWindowsType()
        {
            var os = Environment.OSVersion;
            if (os.Platform != PlatformID.Win32NT)
                return null;

            var v = os.Version;
            if (v.Major == 5)
                return WindowsTypes.XP;
            if (v.Major == 6)
                return v.Minor == 0 ? WindowsTypes.Vista : v.Minor == 1 ? WindowsTypes.Windows7 : v.Minor == 2 ? WindowsTypes.Windows8 : WindowsTypes.Windows8_1;
            return v.Build >= 22000 ? WindowsTypes.Windows11 : WindowsTypes.Windows10;
        }
    }
}
