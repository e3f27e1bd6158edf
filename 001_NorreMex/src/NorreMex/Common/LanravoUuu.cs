/*
 * Writes one record's fields as a single delimited line to a text file, optionally wrapping each
 * field in QuoteChar. A caller fills the properties, including Delimiter, QuoteFields and
 * QuoteChar, and then calls ExportToCsv once per record.
 */
using System;
using System.Text;
using System.IO;

namespace NorreMex.Common
{
    public class LanravoUuu
    {
        #region Properties
        public string DocumentType { get; set; }
        public string Vs { get; set; }
        public string LanravoID { get ; set; }
        public DateTime Received { get; set; }
        public string ReceivedToXmlString { get; set; }
        public string ResponseType { get; set; }
        public string Error { get; set; }
        public string Subject { get; set; }
        public string Sender { get; set; }
        public string Period { get; set; }
        public char Delimiter { get; set; }
        public bool QuoteFields { get; set; }
        public char QuoteChar { get; set; }
        #endregion

        #region Variables
        /// <summary>
        /// Assigned afresh by each ExportToCsv call and closed in its finally block, so no writer
        /// stays open between calls.
        /// </summary>
        private StreamWriter _sw;
        #endregion
        /// <summary>
        /// Each call opens the file, writes exactly one line and closes it. With append false any
        /// existing content is replaced, so exporting several records needs append true.
        /// </summary>
        public void ExportToCsv(String filename, Boolean append, Encoding encoding)
        {
            try
            {
                _sw = new StreamWriter(filename, append: append, encoding: encoding);
                var _line = string.Empty;
                if (!this.QuoteFields)
                {
                    // Nine fields are joined with Delimiter as {9}. The DateTime Received is not
                    // written, only ReceivedToXmlString, and Period comes before Sender; e.g. ';'
                    // gives
                    // DocumentType;Vs;LanravoID;ReceivedToXmlString;ResponseType;Error;Subject;Period;Sender.
                    _line = (string.Format(@"{0}{9}{1}{9}{2}{9}{3}{9}{4}{9}{5}{9}{6}{9}{7}{9}{8}", 
                        this.DocumentType, this.Vs, this.LanravoID, this.ReceivedToXmlString, this.ResponseType, this.Error, this.Subject, this.Period, this.Sender, this.Delimiter));
                }
                else
                {
                    // Each field is wrapped in QuoteChar before joining, e.g. "a" and "b" with
                    // '"' and ';' give "a";"b"; a quote char inside a value is not doubled.
                    _line = (string.Format(@"{10}{0}{10}{9}{10}{1}{10}{9}{10}{2}{10}{9}{10}{3}{10}{9}{10}{4}{10}{9}{10}{5}{10}{9}{10}{6}{10}{9}{10}{7}{10}{9}{10}{8}{10}",
                        this.DocumentType, this.Vs, this.LanravoID, this.ReceivedToXmlString, this.ResponseType, this.Error, this.Subject, this.Period, this.Sender, this.Delimiter, this.QuoteChar));
                }
                _sw.WriteLine(_line);
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged, keeping its stack trace.
                throw;
            }
            finally
            {
                // The file is closed also when WriteLine throws.
                if (_sw != null)
                    _sw.Close();
            }
        }
    }
}
