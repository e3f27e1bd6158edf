/*
 * Shows the submission details held in Configuration, lists the certificates usable for signing
 * with the remembered one preselected, and on Send reads the configured XML file, submits it
 * signed with the chosen certificate, and shows the returned submission ID or the error text.
 * Every Send that gets past the certificate check ends in one WriteRecord call, whether the
 * submission succeeded or threw.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using NorreMex.CertsManager;
using NorreMex.Helpers;
using NorreMex.Lanravo;

namespace NorreMex.UI
{
    /// <summary>
    /// ELPODPIS: podpis a odeslání podání na bránu ČSSZ.
    /// </summary>
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
            Text = Configuration.AppTitle;
            labelInfo.Text = string.Format("Typ dokumentu: {0}\r\nSoubor: {1}\r\nOdesílatel: {2}\r\nPředmět: {3}\r\nObdobí: {4}\r\nVS: {5}",
                Configuration.DocumentType, Configuration.InputXmlFileName, Configuration.Sender, Configuration.Subject, Configuration.Period, Configuration.VS);
            LoadCertificates();
        }

        /// <summary>
        /// Certifikáty pro podpis; zapamatovaný se předvybere.
        /// </summary>
        private void LoadCertificates()
        {
            string lastThumbprint = CertificateHelper.LastSignCertThumbprint;
            // The box starts ticked only when a thumbprint was remembered earlier, i.e. the stored
            // value is non-null.
            checkBoxRemember.Checked = lastThumbprint != null;
            foreach (CertificateInfo info in CertificateHelper.GetSigningCertificates())
            {
                // The CertificateInfo rides in Tag so Send can read the chosen certificate back;
                // dates show as two-digit day and month and a four-digit year.
                var item = new ListViewItem(new[] { info.IssuedTo, info.IssuedBy, info.ValidFrom.ToString("dd.MM.yyyy"), info.ValidTo.ToString("dd.MM.yyyy") }) { Tag = info };
                listViewCertificates.Items.Add(item);
                // Each item is selected only if its thumbprint matches the remembered one; when
                // none match, nothing is selected and Send stops with a warning.
                item.Selected = info.Certificate.Thumbprint == lastThumbprint;
            }
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (listViewCertificates.SelectedItems.Count == 0)
            {
                MessageBox.Show("Není vybrán certifikát pro podpis.", Configuration.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var info = (CertificateInfo)listViewCertificates.SelectedItems[0].Tag;
            // The checkbox state is stored before RememberSignCertificate is called, and that call
            // runs whether or not the box is ticked.
            Configuration.RememberSignCertificate = checkBoxRemember.Checked;
            CertificateHelper.RememberSignCertificate(info.Certificate);

            Cursor = Cursors.WaitCursor;
            string correlationId = null, error = null;
            try
            {
                Encoding encoding = Encoding.GetEncoding(Configuration.InputXmlEncoding);
                // The file is decoded and re-encoded with the same configured encoding, so the
                // bytes sent are in that encoding; ReadAllText drops a byte-order mark and
                // GetBytes adds none.
                byte[] document = encoding.GetBytes(File.ReadAllText(Configuration.InputXmlFileName, encoding));
                // If Send throws, correlationId stays null and the record below gets a null ID.
                correlationId = SubmissionSender.Send(document, Configuration.DocumentType, info.Certificate).CorrelationId;
                textBoxResult.Text = "Podání bylo přijato.\r\nID podání: " + correlationId;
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

            // Status is "OK" only when no exception was caught; this call sits outside the try, so
            // its own failure is not caught here.
            SubmissionSender.WriteRecord(Configuration.DocumentType.ToString(), correlationId, error == null ? "OK" : "CHYBA", error);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
