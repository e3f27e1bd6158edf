/*
 * Window that downloads sick-leave notices (DZDPN) for a date range, or benefit records (DZNP) for
 * a date range or a decision number, and prints the answer to Configuration.OutputPdfFileName.
 * buttonDownload_Click checks the input and calls DownloadDzdpn or DownloadDznp. Both build their
 * request and share SendAndParse, which sends signed, polls by correlation ID, saves and decrypts
 * the answer into Configuration's files, then opens a parser on it. Each download returns the
 * summary text that the button shows.
 */
using System;
using System.Text;
using System.Windows.Forms;

using NorreMex.CertsManager;
using NorreMex.Common;
using NorreMex.Eneschopenka;
using NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25;
using NorreMex.Enums;
using NorreMex.Helpers;
using NorreMex.Lanravo;

namespace NorreMex.UI
{
    /// <summary>
    /// ENESCHOP: stažení e-neschopenek (DZDPN) nebo údajů o dávkách (DZNP) do PDF.
    /// </summary>
    public partial class FormEneschop : Form
    {
        public FormEneschop()
        {
            InitializeComponent();
            Text = Configuration.AppTitle;
            // The range starts on the first day of the previous month. On the 15th, AddDays(-14)
            // lands on the 1st, and AddMonths(-1) then moves one month back.
            dateTimePickerFrom.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1);
            dateTimePickerTo.Value = DateTime.Today;
            CertificateHelper.ShowSigningCertificates(comboBoxCertificate);
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            var info = comboBoxCertificate.SelectedItem as CertificateInfo;
            if (info == null)
            {
                MessageBox.Show("Není vybrán certifikát pro podpis.", Configuration.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The decision number is required only when that option is chosen. The picker dates
            // need no check.
            if (radioButtonDecision.Checked && string.IsNullOrWhiteSpace(textBoxDecision.Text))
            {
                MessageBox.Show("Zadejte číslo rozhodnutí.", Configuration.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                textBoxResult.Text = radioButtonDzdpn.Checked ? DownloadDzdpn(info) : DownloadDznp(info);
            }
            catch (Exception ex)
            {
                textBoxResult.Text = ex.Message + (ex.InnerException != null ? "\r\n" + ex.InnerException.Message : string.Empty);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Neschopenky za období: dotaz DZDPN, odpověď do PDF.
        /// </summary>
        private string DownloadDzdpn(CertificateInfo signer)
        {
            // SENDER goes as an empty element and the period is the pickers' dates without time.
            // The encryption certificate is given as raw bytes, which XmlSerializer writes as
            // base64.
            var request = new DzdpnType
            {
                VENDOR = new DzdpnTypeVENDOR { productName = Configuration.AppName, productVersion = Configuration.AppVersion },
                SENDER = new DzdpnTypeSENDER(),
                Zamestnavatel = new ZamestnavatelType { VS = Configuration.VS },
                IntervalNotifikaci = new IntervalNotifikaciType { DatumOd = dateTimePickerFrom.Value.Date, DatumDo = dateTimePickerTo.Value.Date },
                SifrovaciCertifikat = CertificateHelper.UserEncryptCert.RawData
            };

            var parser = SendAndParse(XmlHelper.SerializeToString(request), ETypes.DZDPN20V2, signer);
            NeschopenkaData data = parser.ParseDzdpnNotifications();
            // The parser returns null when the answer has no Notifikace element. In that case no
            // PDF is written and the period text from the answer is shown.
            if (data == null)
                return string.Format("Za období {0} nejsou žádné neschopenky.", parser.IntervalNotifikaci);

            new PdfBuilder(GOVTALK_CLASSES.CSSZ_DZDPN).BuildPdf(data);
            // TotalDpnCount covers only the five listed kinds. A notice of another kind, such as
            // an Oznam, is in no count.
            return string.Format("Období: {0}\r\nVznik: {1}\r\nTrvání: {2}\r\nUkončení: {3}\r\nZměna: {4}\r\nStorno: {5}\r\nCelkem: {6}\r\nPDF: {7}",
                parser.IntervalNotifikaci, parser.VznikDpnCount, parser.TrvaniDpnCount, parser.UkonceniDpnCount, parser.ZmenaDpnCount, parser.StornoDpnCount, parser.TotalDpnCount, Configuration.OutputPdfFileName);
        }

        /// <summary>
        /// Údaje o dávkách za období nebo dle čísla rozhodnutí: dotaz DZNP, odpověď do PDF.
        /// </summary>
        private string DownloadDznp(CertificateInfo signer)
        {
            var query = new VratDznpZaObdobiData { VS = Configuration.VS, DatumOd = dateTimePickerFrom.Value.Date, DatumDo = dateTimePickerTo.Value.Date };
            var request = new DznpType
            {
                Zamestnavatel = new ZamestnavatelType { VS = query.VS },
                SifrovaciCertifikat = CertificateHelper.UserEncryptCert.RawData
            };
            if (radioButtonPeriod.Checked)
                request.Item = new DznpTypeVratDzNpZaObdobi { DatumOd = query.DatumOd, DatumDo = query.DatumDo };
            else
                request.Item = new DznpTypeVratDzNpDleCislaRozhodnuti { CisloRozhodnuti = new[] { textBoxDecision.Text.Trim() } };

            DznpOdpovedData data = SendAndParse(XmlHelper.SerializeToString(request), ETypes.DZNP25, signer).ParseDznpNotifications();

            var sb = new StringBuilder();
            if (data.OdpovedZaObdobi != null)
            {
                // Int32.Parse throws on a non-numeric count. Its message reaches the result box
                // through the button's catch.
                query.CelkovyPocetZaznamu = Int32.Parse(data.OdpovedZaObdobi.OdpovedData.CelkovyPocetZaznamu);
                // With zero records the method returns before BuildPdf, so no new PDF is written
                // for that period.
                if (query.CelkovyPocetZaznamu == 0)
                    return string.Format("Za období {0:dd.MM.yyyy} - {1:dd.MM.yyyy} nejsou žádné záznamy o dávkách.", query.DatumOd, query.DatumDo);
                sb.AppendFormat("Období: {0:dd.MM.yyyy} - {1:dd.MM.yyyy}\r\nPočet záznamů: {2}\r\n", query.DatumOd, query.DatumDo, query.CelkovyPocetZaznamu);
            }
            if (data.OdpovedDleCislaRozhodnuti != null)
            {
                // Each decision number gets its own line: with status OK its record count,
                // otherwise the status description.
                foreach (var odpoved in data.OdpovedDleCislaRozhodnuti.DzNpDleCislaRozhodnuti)
                    sb.AppendFormat("Rozhodnutí {0}: {1}\r\n", odpoved.CisloRozhodnuti, odpoved.Status.Kod == StatusTypeKod.OK ? "počet záznamů " + odpoved.OdpovedData.CelkovyPocetZaznamu : odpoved.Status.Popis);
            }
            new PdfBuilder(GOVTALK_CLASSES.CSSZ_DZNP).BuildPdf(data);
            sb.AppendFormat("PDF: {0}", Configuration.OutputPdfFileName);
            return sb.ToString();
        }

        /// <summary>
        /// Odešle dotaz, počká na odpověď, uloží a dešifruje ji a načte ji parserem.
        /// </summary>
        private static EneschopenkaZenroviaParser SendAndParse(string request, ETypes documentType, CertificateInfo signer)
        {
            // The order matters: the answer is saved and decrypted before the parser is created,
            // because the parser reads the decrypted file.
            var sent = SubmissionSender.Send(Encoding.UTF8.GetBytes(request), documentType, signer.Certificate);
            var service = SubmissionSender.PollForAnswer(sent.CorrelationId);
            ExportHelper.ExportEncryptedToXml(Configuration.EncryptedXmlFilename, service.ResponseData);
            // For an answer whose class is neither DZDPN nor DZNP this throws ArgumentException
            // after saving the raw message, so no parser is made.
            new EneschopenkaServices().SaveEncryptedFullMessage(Configuration.CompleteResponseMessageFilename, service.ResponseData);
            // The parser is chosen by the GovTalk class name mapped from the document type. For
            // example, DZDPN20V2 gives CSSZ_DZDPN.
            return new EneschopenkaZenroviaParser(EtypeToGovtalkClass.TypesOfGovTalk[documentType].ToString());
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
