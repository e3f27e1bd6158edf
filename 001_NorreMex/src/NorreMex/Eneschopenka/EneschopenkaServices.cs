/*
 * Writes a polled response to an XML file, reads that file back as a bodies document and, when it
 * holds a processing response, turns its Base64 payload into plaintext XML that is written to the
 * configured decrypted-XML file.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NorreMex.Cssz.Lanravo;
using NorreMex.Helpers;
using NorreMex.Lanravo;

namespace NorreMex.Eneschopenka
{
  public  class EneschopenkaServices
    {
        public void SaveEncryptedFullMessage(string filename, PollResponseData data)
        {                    
            ExportHelper.ExportToXml(filename, data);

            var document = XmlHelper.Deserialize<bodies>(filename);
            
            // Only the DZDPN and DZNP result types pass, and any other type throws after the XML
            // file is already on disk.
            if (document.Body.Message.Body.ProcessingResult.type != "CSSZ_DZDPN" && document.Body.Message.Body.ProcessingResult.type != "CSSZ_DZNP")
                throw new ArgumentException("Typ podání není DZDPN nebo DZNP");

            // Without a processing response nothing is decrypted, and only the exported file
            // remains.
            if (document.Body.Message.Body.ProcessingResponse != null)
                this.DecryptData(document);

        }

        private void DecryptData(bodies responseDocument)
        {

            try
            {
                MessageBodyProcessingResponseData data = responseDocument.Body.Message.Body.ProcessingResponse.Data;

                byte[] encrypted = System.Convert.FromBase64String(data.Value.Trim());

                // Any non-empty algorithm name marks the payload as encrypted, while compression
                // counts only for the exact, case-sensitive value gzip.
                bool encrypt = !string.IsNullOrEmpty(data.encryptionAlgorithm);
                bool compress = data.compression == "gzip";

                if (encrypt)
                {
                //win XP
                if (Program.OsVersion.ToLower().Contains("xp"))
                {
                    NorreMex.Common.RebexDecrypt rebexdecrypt = new NorreMex.Common.RebexDecrypt();
                    encrypted = rebexdecrypt.GetDecryptedData(ref encrypted, Configuration.UserEncryptCertPath, Configuration.UserEncryptCertPass);
                }
                else
                {
                    encrypted = MessageHelper.Decrypt(ref encrypted);
                }

                    
                }
                // Decompression runs after decryption, so a payload that is both encrypted and
                // compressed is unwrapped in reverse order.
                if (compress)
                    encrypted = MessageHelper.Decompress(ref encrypted);

                string xmlString = System.Text.Encoding.UTF8.GetString(encrypted);
                
                ExportHelper.ExportDecryptedToXml(Configuration.DecryptedXmlFilename, xmlString);
            }
            catch (Exception ex)
            {
                // Any failure above, such as bad Base64, surfaces as this wrapper with the
                // original as the inner exception.
                throw new Exception("DecryptData error", ex);
            }

        }

    }
}
