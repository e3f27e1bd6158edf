/*
 * Window that asks for the state of an employer's monthly report, either by submission ID or by
 * month and year. The constructor prefills last month and lists the signing certificates.
 * buttonAsk_Click checks the input and builds a DzmhType query, then sends it signed as DZMH25
 * through SubmissionSender. It polls for the answer with the returned correlation ID, prints the
 * answer to the configured PDF with PdfBuilder, and shows the text from GetAnswerText with the PDF
 * path.
 */
using System;
using System.Text;
using System.Windows.Forms;

using NorreMex.CertsManager;
using NorreMex.Common;
using NorreMex.Enums;
using NorreMex.Helpers;
using NorreMex.JMHZ;
using NorreMex.Lanravo;

namespace NorreMex.UI
{
    /// <summary>
    /// DOTAZ_JMHZ: dotaz na stav měsíčního hlášení zaměstnavatele (DZMH), podle ID podání nebo měsíce a roku.
    /// </summary>
    public partial class FormDotazJmhz : Form
    {
        public FormDotazJmhz()
        {
            InitializeComponent();
            Text = Configuration.AppTitle;
            // Prefills the previous month. In January this gives month 12 and the previous year.
            textBoxMonth.Text = DateTime.Today.AddMonths(-1).Month.ToString();
            textBoxYear.Text = DateTime.Today.AddMonths(-1).Year.ToString();
            CertificateHelper.ShowSigningCertificates(comboBoxCertificate);
        }

        private void buttonAsk_Click(object sender, EventArgs e)
        {
            var info = comboBoxCertificate.SelectedItem as CertificateInfo;
            // Only one message is shown. A failed field check below replaces the certificate
            // message.
            string error = info == null ? "Není vybrán certifikát pro podpis." : null;
            int month, year;
            var request = new DzmhType { vs = Configuration.VS };
            if (radioButtonId.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBoxId.Text))
                    error = "Zadejte ID podání.";
                // Items and ItemsElementName are parallel arrays. The element name at each index
                // tells XmlSerializer which choice element the item at that index becomes.
                request.Items = new object[] { textBoxId.Text.Trim() };
                request.ItemsElementName = new[] { ItemsChoiceType.idPodani };
            }
            else
            {
                // TryParse accepts surrounding spaces. What is sent is the trimmed text, not the
                // parsed number, so "03" goes out as "03".
                if (!int.TryParse(textBoxMonth.Text, out month) || month < 1 || month > 12)
                    error = "Měsíc musí být číslo 1 až 12.";
                else if (!int.TryParse(textBoxYear.Text, out year) || year < 1)
                    error = "Rok musí být kladné číslo.";
                request.Items = new object[] { textBoxMonth.Text.Trim(), textBoxYear.Text.Trim() };
                request.ItemsElementName = new[] { ItemsChoiceType.mesic, ItemsChoiceType.rok };
            }
            if (error != null)
            {
                MessageBox.Show(error, Configuration.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                // The encryption certificate is read inside try, so a missing PFX file or a wrong
                // password ends up in the result box just like a gateway error.
                request.sifrovaciCertifikat = Convert.ToBase64String(CertificateHelper.UserEncryptCert.RawData);
                var sent = SubmissionSender.Send(Encoding.UTF8.GetBytes(XmlHelper.SerializeToString(request)), ETypes.DZMH25, info.Certificate);
                // DzmhOdpoved is only filled when Configuration.CallType is DOTAZ_JMHZ at poll
                // time.
                DzmhOdpovedType answer = SubmissionSender.PollForAnswer(sent.CorrelationId).DzmhOdpoved;
                new PdfBuilder(GOVTALK_CLASSES.CSSZ_DZMH).BuildPdf(answer);
                textBoxResult.Text = GetAnswerText(answer) + "PDF: " + Configuration.OutputPdfFileName;
            }
            catch (Exception ex)
            {
                textBoxResult.Text = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private static string GetAnswerText(DzmhOdpovedType answer)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("ID podání: {0}\r\nObdobí: {1}/{2}\r\nStav: {3} {4}\r\n", answer.idPodani, answer.mesic, answer.rok, answer.stav, answer.popis);
            if (answer.chybaDotazu != null)
                sb.AppendFormat("Chyba dotazu {0}: {1}\r\n", answer.chybaDotazu.kod, answer.chybaDotazu.text);
            if (answer.chyba != null)
            {
                foreach (chybaType chyba in answer.chyba)
                    sb.AppendFormat("Chyba ({0}, {1}) {2}: {3}\r\n", chyba.castPodani, chyba.typChyby, chyba.kod, chyba.text);
            }
            return sb.ToString();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
