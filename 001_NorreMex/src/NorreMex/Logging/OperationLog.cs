namespace NorreMex.Logging
{
    using System;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Chybový log aplikace (klíč errorLog). Bez názvu souboru se nic nezapisuje.
    /// </summary>
    public class OperationLog
    {
        private StreamWriter _writer;

        /// <summary>
        /// Název souboru logu.
        /// </summary>
        public string LogFilename { get; set; }

        /// <summary>
        /// Otevře log pro připisování.
        /// </summary>
        public void StartLog()
        {
            if (string.IsNullOrEmpty(LogFilename))
                return;

            _writer = new StreamWriter(LogFilename, true, Encoding.UTF8);
            _writer.WriteLine("{0:dd.MM.yyyy HH:mm:ss} Start", DateTime.Now);
        }

        /// <summary>
        /// Zapíše chybu s místem, kde vznikla.
        /// </summary>
        public void WriteToLog(Exception ex, string context)
        {
            if (_writer == null)
                return;

            _writer.WriteLine("{0:dd.MM.yyyy HH:mm:ss} Chyba: {1}\r\n{2}\r\n{3}", DateTime.Now, ex.Message, context, ex.StackTrace);
            _writer.Flush();
        }

        /// <summary>
        /// Uzavře log; volá se i tehdy, když log nebyl otevřen.
        /// </summary>
        public void EndLog()
        {
            if (_writer == null)
                return;

            _writer.WriteLine("{0:dd.MM.yyyy HH:mm:ss} Konec", DateTime.Now);
            _writer.Close();
            _writer = null;
        }
    }
}
