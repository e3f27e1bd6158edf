/*
 * Shows the configured submission ID and VS, and on Poll asks the gateway for the outcome of that
 * earlier submission, saves the whole response to a file and shows either the GovTalk errors or
 * the processing result lines with any processing error. Each poll with a non-blank ID ends in one
 * WriteRecord call, with the document type left null when the response never reached a processing
 * result.
 */
using System;
using System.Text;
using System.Windows.Forms;

using NorreMex.Helpers;
using NorreMex.Lanravo;

namespace NorreMex.UI
{
    /// <summary>
    /// ELDOTAZ: dotaz na výsledek dřívějšího podání (idLanravo).
    /// </summary>
    public partial class FormPoll : Form
    {
        public FormPoll()
        {
            InitializeComponent();
            Text = Configuration.AppTitle;
            labelInfo.Text = string.Format("ID podání: {0}\r\nVS: {1}", Configuration.CorrId, Configuration.VS);
        }

        private void buttonPoll_Click(object sender, EventArgs e)
        {
            // A blank or whitespace ID stops here, with no gateway call and no record written.
            if (string.IsNullOrWhiteSpace(Configuration.CorrId))
            {
                MessageBox.Show("Není zadáno ID podání (idLanravo).", Configuration.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor = Cursors.WaitCursor;
            string error = null, documentType = null;
            try
            {
                var service = Poll(Configuration.CorrId);
                // GovTalk errors take precedence; then the processing result is not read and
                // documentType stays null.
                if (service.ResponseData.GovTalkErrors != null)
                {
                    error = SubmissionSender.GetGovTalkErrors(service.ResponseData);
                    textBoxResult.Text = error;
                }
                else
                {
                    documentType = service.ResponseBody.ProcessingResult.type;
                    // The body-level processing error is preferred, falling back to the one inside
                    // ProcessingResult.
                    var processingError = service.MessageBodyProcessingResultError ?? service.ResponseBody.ProcessingResult.Error;
                    // An error element counts only when RaisedBy is set; one without it leaves
                    // error null and the record status "OK".
                    error = processingError != null && processingError.RaisedBy != null ? processingError.Value : null;
                    textBoxResult.Text = GetProcessingResult(service) + (error != null ? "Chyba zpracování: " + error : string.Empty);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                textBoxResult.Text = error;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            SubmissionSender.WriteRecord(documentType, Configuration.CorrId, error == null ? "OK" : "CHYBA", error);
        }

        /// <summary>
        /// Zeptá se brány a celou odpověď uloží do completeResponseXmlFilename.
        /// </summary>
        public static LanravoService Poll(string correlationId)
        {
            // IsTestEnvironment selects which gateway environment the service talks to.
            var service = new LanravoService(Configuration.IsTestEnvironment);
            service.PollForResponse(correlationId, Configuration.VS);
            // The export runs only after PollForResponse returns, so a thrown poll writes no
            // response file.
            ExportHelper.ExportToXml(Configuration.CompleteResponseMessageFilename, service.ResponseData);
            return service;
        }

        private static string GetProcessingResult(LanravoService service)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("Výsledek zpracování {0}:\r\n", service.ResponseBody.ProcessingResult.type);
            foreach (var item in service.MessageBodyProcessingResultItems)
                sb.AppendFormat("{0}. {1} {2}\r\n", item.sqnr, item.status, item.Value);
            return sb.ToString();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
