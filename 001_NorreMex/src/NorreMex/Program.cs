/*
 * Starts the application by pointing configuration at a fixed XML file. It then checks the OS and
 * .NET Framework, starts the error log, chooses the TLS transport and opens one window, chosen by
 * the configured call type. The transport choice leaves static state that other code reads:
 * TlsType, IsRebexActive, RebexBinding and Configuration.UseRebex. Native TLS 1.2 is used only
 * when both the OS and the .NET 4.8 checks pass; otherwise, or when UseRebexOnly is set, the Rebex
 * library supplies a WCF binding. Any exception during startup or while a form is open is shown,
 * logged and ends the application.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Rebex;
using Rebex.Net;
using NorreMex.Common;
using NorreMex.Enums;
using NorreMex.Helpers;
using NorreMex.Logging;
using NorreMex.UI;
using Rebex.Samples;

namespace NorreMex
{
    static class Program
    {

        /// <summary>
        /// Assigned only by CreateRebexBinding, so it stays null when the native transport is used.
        /// </summary>
        public static WcfBinding RebexBinding { get; set; }

        public static string OsVersion;
        public static string TlsType;
        public static string DotnetVersion;
        /// <summary>
        /// Becomes true only after the Rebex check has passed and the binding has been created.
        /// </summary>
        public static bool IsRebexActive = false;
        private static bool _isWinVerOk;

        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Set before any configuration is read, so that the configuration system uses this
            // file instead of the default application configuration file.
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", "VelveRa.xml");
            // Mono ignores APP_CONFIG_FILE; its ConfigurationManager reads the AppDomainSetup's file.
            if (Type.GetType("Mono.Runtime") != null)
                ((AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppDomain.CurrentDomain, null)).ConfigurationFile = Path.GetFullPath("VelveRa.xml");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Checks the same path that was set above. If the file is missing, Main shows a
            // message and returns before any logging starts.
            if (!File.Exists(AppDomain.CurrentDomain.GetData("APP_CONFIG_FILE").ToString()))
            {
                MessageBox.Show("Chyba:\n\rSoubor se vstupními parametry nebyl nalezen.\n\rAplikaci ukončíte stiskem tlačítka OK.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            
            // Created outside the try block so that the finally block can always call EndLog, even
            // when an earlier step threw before StartLog ran.
            OperationLog log = new OperationLog();
            try
            {
                OsVersion = WindowsVersion.GetOSFullName();
                _isWinVerOk = WindowsVersion.IsOSNativeCompatible();

                Helpers.DotNetVersion dnv = new DotNetVersion();
                bool isDnvOk = dnv.IsCompatibleWithMinVersion(Enums.DotNetVer.DotNet48);
                DotnetVersion = dnv.Version;

                // The logs are set up before Configuration.Initialize, so failures from Initialize
                // onward are written to the error log file.
                Helpers.Configuration.InitializeLogs();
                log.LogFilename = Helpers.Configuration.ErrorLogFile;
                log.StartLog();

                Helpers.Configuration.Initialize();
                // The non-short-circuit & makes no difference here, because both checks have
                // already run. The native transport needs both checks to pass.
                if (_isWinVerOk & isDnvOk) { SetNative(); }
                else { SetRebex(); }
                // If SetRebex already ran above, this runs it a second time and builds a new
                // binding. If native was set, TlsType is switched to REBEX, but the
                // ServicePointManager setting stays as it was.
                if(Helpers.Configuration.UseRebexOnly)
                {
                    SetRebex();
                }

                // Any call type not listed falls to default, and Main then ends without showing a
                // window.
                switch (Helpers.Configuration.CallType)
                {
                    case NorreMex.Enums.CallTypes.ELPODPIS:
                        { Application.Run(new FormMain()); }
                        break;
                    case NorreMex.Enums.CallTypes.ENESCHOP:
                        // When the PDF creator is missing, the process ends with exit code 1
                        // before any files are deleted.
                        if (!PdfBuilder.TestCreatorPilotInstalled())
                        {
                            PdfHelper.ShowNotInstalledMessage();
                            Environment.Exit(1);
                        }
                        // Deletes the decrypted, encrypted and complete-response files so that the
                        // form does not start with files left from before this launch.
                        FileServicesHelper.DeleteFile(Configuration.DecryptedXmlFilename);
                        FileServicesHelper.DeleteFile(Configuration.EncryptedXmlFilename);
                        FileServicesHelper.DeleteFile(Configuration.CompleteResponseMessageFilename);
                        
                        { Application.Run(new FormEneschop()); }
                        break;
                    case NorreMex.Enums.CallTypes.ELDOTAZ:
                        Application.Run(new FormPoll());
                        break;
                    case NorreMex.Enums.CallTypes.DOTAZ_JMHZ:
                        Application.Run(new FormDotazJmhz());
                        break;
                    default:
                        break;
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Chyba:\r\n{0}\r\n\r\nStiknutím tlačítka OK aplikaci ukončete.",ex.Message), Helpers.Configuration.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The dialog shows only ex.Message, while the log also records the declaring type
                // and the method that threw.
                var errLog = string.Format("{0} ({1})", ex.TargetSite.DeclaringType.FullName, ex.TargetSite);
                log.WriteToLog(ex, errLog);
                Application.Exit();
            }
            finally
            {
                log.EndLog();
            }
                     
        }

        /// <summary>
        /// When the Rebex check fails, this throws with the checker's message. Because Rebex is
        /// also the fallback when native checks fail, that exception reaches Main's catch block and
        /// ends startup.
        /// </summary>
        private static void SetRebex()
        {
            try
            {
                TlsType = "REBEX";
                RebexChecker rebexChecker = new RebexChecker();
                if (!rebexChecker.Check())
                    throw new Exception(rebexChecker.Message);
                // The binding is made in its own method, so the Rebex libraries are loaded only after the check.
                CreateRebexBinding();
                Configuration.UseRebex = true;
                IsRebexActive = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static void CreateRebexBinding()
        {
            RebexBinding = new WcfBinding();
            // Restricts the Rebex connection to TLS 1.2 only.
            RebexBinding.RequestCreator.Settings.SslAllowedVersions = TlsVersion.TLS12;
            // When the configuration enables it, server certificates are accepted without
            // validation.
            if (Helpers.Configuration.AcceptAllCertificates)
                RebexBinding.RequestCreator.Settings.SslAcceptAllCertificates = true;
            // Writes Debug-level Rebex traffic logs to the configured Rebex log file.
            RebexBinding.RequestCreator.LogWriter = new FileLogWriter(Configuration.RebexLogFile, LogLevel.Debug);
        }

        private static void SetNative()
        {
            try
            {
                // This is a process-wide setting: it replaces any other enabled protocols with TLS
                // 1.2 for all later ServicePointManager connections.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                TlsType = "NATIVE";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
