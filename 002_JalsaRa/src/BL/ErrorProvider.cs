using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration;

namespace JalsaRa.BL
{
    /// <summary>
    /// Error Data Rpovider handlign error from Try-Catch
    /// </summary>
    public class ErrorProvider
    {
        /// <summary>
        /// Save error message to Error log
        /// </summary>
        /// <param name="ex">Exception</param>
        public static void SaveErrorToLog(Exception ex)
        {
            StreamWriter streamWrite = null;

            try
            {
                string logFileName = null;

                // The log file is always in the application's startup folder. The LogFileName
                // setting names only the file, and JalsaRa.log is used when the setting is
                // missing or empty.
                string currentFileName = ConfigurationManager.AppSettings["LogFileName"];

                if (string.IsNullOrEmpty(currentFileName))
                {
                    logFileName = string.Format("{0}\\{1}", Application.StartupPath, "JalsaRa.log");
                }
                else
                {
                    logFileName = string.Format("{0}\\{1}", Application.StartupPath, currentFileName);
                }

                string errorString = string.Empty;

                // true appends, so earlier entries are kept.
                streamWrite = new StreamWriter(logFileName, true);
                
                // With an inner exception, both messages are logged and no stack trace is written.
                // Otherwise the message and the stack trace are logged.
                if (ex.InnerException != null)
                {
                    errorString = string.Format("{0:dd.MM.yyyy - HH:mm} | Chyba: {1} | Podrobnosti: {2} ",
                                                DateTime.Now,
                                                ex.Message,
                                                ex.InnerException.Message);
                }
                else
                {
                    errorString = string.Format("{0:dd.MM.yyyy - HH:mm} | Chyba: {1}\r\nDetaily:{2} ",
                                                DateTime.Now,
                                                ex.Message,
                                                ex.StackTrace);
                }
                streamWrite.WriteLine(errorString); 
            }
            catch (Exception)
            {
                // If the log itself cannot be written, the process ends with exit code 1.
                Environment.Exit(1);
            }
            finally
            {
                streamWrite.Close();
            }    
        }

    }
}
