using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

using NorreMex.Common;
using NorreMex.Cssz.Lanravo;
using NorreMex.Enums;
using NorreMex.Helpers;

namespace NorreMex.Lanravo
{
    /// <summary>
    /// Společný krok všech podání: podpis, zašifrování pro ČSSZ, obálka CSSZ a odeslání na bránu.
    /// </summary>
    public static class SubmissionSender
    {
        /// <summary>
        /// Podepíše a zašifruje dokument, uloží obálku do govtalkMessageFilename a odešle ji pod třídou
        /// podle typu dokumentu. Vrací službu s CorrelationId; chyby brány vyhazuje SendSubmission.
        /// </summary>
        public static LanravoService Send(byte[] document, ETypes documentType, X509Certificate2 signer)
        {
            X509Certificate2[] recipients = { GetCsszCertificate() };

            byte[] signature = MessageHelper.Sign(ref document, ref signer);
            byte[] body = MessageHelper.Encrypt(ref document, ref recipients);

            var envelope = new CsszMessageEnvelope(Convert.ToBase64String(signature), Convert.ToBase64String(body), documentType);
            if (!string.IsNullOrEmpty(Configuration.GovtalkMessageFilename))
                File.WriteAllText(Configuration.GovtalkMessageFilename, envelope.CsszMessage);

            var service = new LanravoService(Configuration.IsTestEnvironment);
            service.SendSubmission(envelope.CsszMessage, EtypeToGovtalkClass.TypesOfGovTalk[documentType]);
            return service;
        }

        /// <summary>
        /// Ptá se brány na odpověď, dokud nenese ProcessingResponse; po několika pokusech to vzdá.
        /// </summary>
        public static LanravoService PollForAnswer(string correlationId)
        {
            for (int i = 0; i < 5; i++)
            {
                if (i > 0)
                    Thread.Sleep(2000);

                var service = new LanravoService(Configuration.IsTestEnvironment);
                service.PollForResponse(correlationId, Configuration.VS);
                if (service.ResponseData.GovTalkErrors != null)
                    throw new ArgumentException(GetGovTalkErrors(service.ResponseData));
                if (service.ResponseBody.ProcessingResponse != null)
                    return service;
            }

            throw new TimeoutException(string.Format("Odpověď na podání {0} zatím není k dispozici. Zkuste to později.", correlationId));
        }

        /// <summary>
        /// Text chyb GovTalk z odpovědi brány.
        /// </summary>
        public static string GetGovTalkErrors(PollResponseData data)
        {
            var sb = new StringBuilder("Brána vrátila chybu:\r\n");
            foreach (var err in data.GovTalkErrors.Errors)
                sb.AppendFormat("{0} ({1}): {2}\r\n", err.Number, err.Id, err.Text);
            return sb.ToString();
        }

        /// <summary>
        /// Šifrovací certifikát ČSSZ (csszCert); chybí-li soubor, stáhne se nejprve z csszCertUrl.
        /// </summary>
        public static X509Certificate2 GetCsszCertificate()
        {
            if (!File.Exists(Configuration.CsszEncryptCertPath))
            {
                if (Configuration.UseRebex)
                    RebexServices.SetUseRebex(Configuration.CsszEncryptCertUrl);

                using (var client = new WebClient())
                {
                    client.DownloadFile(Configuration.CsszEncryptCertUrl, Configuration.CsszEncryptCertPath);
                }
            }

            return new X509Certificate2(Configuration.CsszEncryptCertPath);
        }

        /// <summary>
        /// Zapíše záznam o výsledku do outputMessageFilename v kódování outputMessageEncoding.
        /// </summary>
        public static void WriteRecord(string documentType, string lanravoId, string responseType, string error)
        {
            if (string.IsNullOrEmpty(Configuration.OutputMessageFilename))
                return;

            var received = DateTime.Now;
            var record = new LanravoUuu
            {
                DocumentType = documentType,
                Vs = Configuration.VS,
                LanravoID = lanravoId,
                Received = received,
                ReceivedToXmlString = received.ToString("yyyy-MM-ddTHH:mm:ss"),
                ResponseType = responseType,
                Error = error == null ? null : error.Replace("\r\n", " ").Trim(),
                Subject = Configuration.Subject,
                Period = Configuration.Period,
                Sender = Configuration.Sender,
                Delimiter = ';'
            };
            record.ExportToCsv(Configuration.OutputMessageFilename, false, System.Text.Encoding.GetEncoding(Configuration.OutputMessageEncoding));
        }
    }
}
