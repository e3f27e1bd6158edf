namespace NorreMex.Helpers
{
    using Microsoft.Win32;
    using System;
    using NorreMex.Enums;
    using System.ComponentModel.DataAnnotations;



    /// <summary>
    /// Informace o .NET Frameworku
    /// </summary>
    public class DotNetVersion
    {
        /// <summary>
        /// Cesta v registrech k informacím o verzi .NET Frameworku
        /// </summary>
        const string REGISTRY_SUBKEY = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";

       /// <summary>
       /// Minimální korektní verze .NET Frameworku
       /// </summary>
        private int _minVersion;

        /// <summary>
        /// Korektní hodnota verze .NET Frameworku nájená v registrech
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Vrací hodnotu z registrů s informací o verzi .NET Frameworku.
        /// </summary>
        /// <param name="minVersion">Hodnota minimální verze .NET Frameworku potřebná pro běh aplikace.</param>
        /// <returns>True pokud je nalezena verze vyšší než/rovna požadované verzi.</returns>
        public bool IsCompatibleWithMinVersion(int minVersion)
        {
            // Always reads the 32-bit registry view, so a 64-bit process sees the same key as a
            // 32-bit one. The Full key under NDP\v4 exists only when .NET 4.x is installed.
            _minVersion = minVersion;
            using (RegistryKey subKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(REGISTRY_SUBKEY))
            {
                // A missing key or missing Release value means no .NET 4.5 or later, and the
                // method returns false instead of throwing.
                if (subKey != null && subKey.GetValue("Release") != null)
                {
                    // Unlike the DotNetVer overload, this overload discards the version name and
                    // does not update Version.
                    GetDotNetVersion((int)subKey.GetValue("Release"));
                    // The cast assumes Release is stored as a DWORD. A value of another registry
                    // type throws InvalidCastException, and this overload does not wrap that
                    // exception.
                    if ((int)subKey.GetValue("Release") >= minVersion)
                    {
                        return true;
                    }
                }

                // Reached when the key or value is missing, or when the installed release is lower
                // than minVersion.
                return false;
            }
        }

        /// <summary>
        /// Vrací hodnotu z registrů s informací o verzi .NET Frameworku.
        /// </summary>
        /// <param name="dotnetVersion">Minimální verze .NET Frameworku potřebný pro běh aplikace.</param>
        /// <returns>True pokud je nalezena verze vyšší než/rovna požadované verzi.</returns>
        /// <exception cref="Exception">Při detekci .NET Frameworku došlo k chybě.</exception>
        public bool IsCompatibleWithMinVersion(DotNetVer dotnetVersion)
        {
            // Any registry or cast error is wrapped in one Exception that carries the original
            // message and the inner exception.
            try
            {
                // The enum's underlying value is compared directly with the registry Release
                // number, so each DotNetVer member must be defined as its minimum release key.
                _minVersion = (int)dotnetVersion;
                using (RegistryKey subKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(REGISTRY_SUBKEY))
                {
                    if (subKey != null && subKey.GetValue("Release") != null)
                    {
                        // Version is set whenever a Release value exists, even if the check below
                        // fails. This lets callers show which version was actually found.
                        Version = GetDotNetVersion((int)subKey.GetValue("Release"));
                        if ((int)subKey.GetValue("Release") >= _minVersion)
                        {
                            return true;
                        }
                    }
                    // Version stays unchanged when the key or value is missing.
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"Při detekci .NET Frameworku došlo k chybě.\r\nPodrobnosti:{ex.Message}", ex);
            }
        }

        /// <summary>
        /// Vrací plný název verze .NET Frameworku na základě hodnoty v registrech
        /// </summary>
        /// <param name="releaseKey">Číselná hodnota verze .NET Frameworku v registrech.</param>
        /// <returns>Textový záznam plného názvu verze .NET Frameworku.</returns>
        public string GetDotNetVersion(int releaseKey)
        {
            // The checks go from the highest threshold to the lowest and the first match wins, so
            // the order must be kept. For example, 461808 maps to DotNet472, not DotNet471.
            if (releaseKey >= (int)DotNetVer.DotNet48)
            {
                return GetEnumDisplayName(DotNetVer.DotNet48);
            }
            if (releaseKey >= (int)DotNetVer.DotNet472)
            {
                return GetEnumDisplayName(DotNetVer.DotNet472);
            }
            if (releaseKey >= (int)DotNetVer.DotNet471)
            {
                return GetEnumDisplayName(DotNetVer.DotNet471);
            }
            if (releaseKey >= (int)DotNetVer.DotNet47)
            {
                return GetEnumDisplayName(DotNetVer.DotNet47);
            }
            if (releaseKey >= (int)DotNetVer.DotNet462)
            {
                return GetEnumDisplayName(DotNetVer.DotNet462);
            }
            if (releaseKey >= (int)DotNetVer.DotNet461)
            {
                return GetEnumDisplayName(DotNetVer.DotNet461);
            }
            if (releaseKey >= (int)DotNetVer.DotNet46)
            {
                return GetEnumDisplayName(DotNetVer.DotNet46);
            }
            if (releaseKey >= (int)DotNetVer.DotNet452)
            {
                return GetEnumDisplayName(DotNetVer.DotNet452);
            }
            if (releaseKey >= (int)DotNetVer.DotNet451)
            {
                return GetEnumDisplayName(DotNetVer.DotNet451);
            }
            if (releaseKey >= (int)DotNetVer.DotNet45)
            {
                // Values below this threshold return an empty string rather than throwing.
                return GetEnumDisplayName(DotNetVer.DotNet45);
            }
            // This code should never execute. A non-null release key should mean
            // that 4.5 or later is installed.
            return string.Empty;
        }

        /// <summary>
        /// Vrací atribut display zadané enumerátoru
        /// </summary>
        /// <param name="value">Instance Enum</param>
        /// <returns>Hodnota atributu </returns>
        public string GetEnumDisplayName(DotNetVer value)
        {
            // Looks up the enum field by name through reflection. For a value with no named
            // member, ToString returns a number, GetField returns null, and the call throws
            // NullReferenceException.
            DisplayAttribute[] attr = (DisplayAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DisplayAttribute), false);
            // Falls back to the member name when no Display attribute is present. Display.Name may
            // still be null if the attribute sets no Name.
            return attr != null && attr.Length > 0 ? attr[0].Name : value.ToString();        
        }
    }
}
