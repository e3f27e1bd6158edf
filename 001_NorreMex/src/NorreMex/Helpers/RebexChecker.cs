/*
 * Checks that three Rebex assemblies are in the application startup folder and carry exactly the
 * required version. Check throws at the first file that is missing, and each found file is loaded
 * into the process to read its assembly version. Versions that differ are collected, and Check
 * then sets Message to a list of the libraries it needs and returns false. RequiredLibrary holds
 * each library's name, the required version and the version found.
 */
namespace NorreMex.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.Windows.Forms;

    public class RebexChecker
    {
        List<RequiredLibrary> _requiredLibrariesList;
        /// <summary>
        /// Check only appends to this list and nothing clears it, so a second Check on the same
        /// instance reports each mismatch again.
        /// </summary>
        List<RequiredLibrary> _missingLibrariesList;

        Assembly _assembly;

        public string Message { get; private set; }

        public RebexChecker()
        {
            _requiredLibrariesList = new List<RequiredLibrary> 
            { 
                new RequiredLibrary {
                                        // The comparison is exact string equality with
                                        // Version.ToString(), so a newer file such as 6.0.8001.0
                                        // counts as a mismatch too.
                                        RequiredVersion="6.0.8000.0", 
                                        LibName="Rebex.Common.dll"
                                     },
                new RequiredLibrary {
                                        RequiredVersion="6.0.8000.0", 
                                        LibName="Rebex.Networking.dll"
                                     },
                new RequiredLibrary {
                                        RequiredVersion="6.0.8000.0", 
                                        LibName="Rebex.Http.dll"
                                     }
            };

            _missingLibrariesList = new List<RequiredLibrary>();
        }

        public bool Check()
        {
            bool res = true;

            foreach (RequiredLibrary lib in _requiredLibrariesList)
            {
                if (LibraryExists(string.Format("{0}\\{1}", Application.StartupPath, lib.LibName)) == false)
                {
                    // Throwing stops the loop, so libraries later in the list are not checked and
                    // Message stays unset.
                    throw new ArgumentException(string.Format("Nebyla nalezena požadovaná knihovna {0}.\r\nKontaktuje technickou podporu.", lib.LibName));
                }

                // LoadFrom keeps the assembly loaded in the process; _assembly holds only the most
                // recently loaded one.
                _assembly = Assembly.LoadFrom(Application.StartupPath + "\\" + lib.LibName);

                Version ver = _assembly.GetName().Version;
                lib.CurrentVersion = ver.ToString();

                if (lib.CurrentVersion != lib.RequiredVersion)
                {
                    _missingLibrariesList.Add(lib);
                }
            }

            if (_missingLibrariesList.Count > 0)
            {
                // Example: if Rebex.Http.dll reports 6.0.8001.0, Message becomes this header plus
                // "Rebex.Http.dll (6.0.8000.0)", giving the required version rather than the one
                // found, and Check returns false.
                Message = "Pro spuštění aplikace jsou nutné následující knihovny:\r\n";
                foreach (RequiredLibrary lib in _missingLibrariesList)
                {
                    Message += string.Format("{0} ({1})\r\n", lib.LibName, lib.RequiredVersion);
                }
                
                res = false;
            }


            // When every version matches, the result is true and Message is left as it was, null
            // on a fresh instance.
            return res;
        }

        private bool LibraryExists(string filename)
        {
            return File.Exists(filename);
        }
    }

    /// <summary>
    /// Definuje požadovanou knihovnu a k ní požadovanou verzi, která se musí shodovat s aktuální verzí.
    /// </summary>
    public class RequiredLibrary
    {
        /// <summary>
        /// Filled by Check from the loaded assembly's version, as a four-part string.
        /// </summary>
        public string CurrentVersion { get; set; }

        public string RequiredVersion { get; set; }

        public string LibName { get; set; }
    }
}
