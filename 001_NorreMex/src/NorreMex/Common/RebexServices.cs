/*
 * Registers Rebex's HTTP request creator with TLS 1.2 and file logging, so that later web requests
 * use it.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Rebex;
using Rebex.Net;

namespace NorreMex.Common
{
    public static class RebexServices
    {
        public static WebRequest request;

        /// <summary>
        /// Nastav crypto knihovnu Rebex
        /// </summary>
        /// <param name="url"></param>
        public static void SetUseRebex(string url)
        {
            try
            {
                HttpRequestCreator creator = new HttpRequestCreator();
                creator.Settings.SslAllowedVersions = TlsVersion.TLS12;
                // Log entries at Info level go to uctovrep.txt in the application's startup
                // folder.
                creator.LogWriter = new FileLogWriter(Path.Combine(Application.StartupPath, "uctovrep.txt"), LogLevel.Info);
                creator.Register();
                creator.Create(url);
            }
            catch (WebException wex)
            {
                // A WebException whose message contains "401" is rethrown with a Czech hint about
                // a wrong name or an expired password. Any other WebException is swallowed, and
                // the method returns normally.
                if(wex.Message.Contains("401"))
                    throw new Exception(String.Format("{0} ({1})", wex.Message,"Chybné jméno nebo heslo, případně platnost hesla vypršela."));
            }
            catch (Exception)
            {
                throw;
            } 
        }
    }
}
