/*
 * Writes answer bodies to files: the Base64 body is decoded, read as UTF-8 text, and written as
 * one line, or ready text is written directly. DecryptData turns raw bytes into text by decrypting
 * the CMS envelope through MessageHelper, decompressing the gzip content, and reading it as UTF-8.
 */
namespace NorreMex.Helpers
{
    using System;
    using System.IO;
    using System.Text;
    using NorreMex.Cssz.Lanravo;

    public static class ExportHelper
    {
        /// <summary>
        /// StreamWriter creates or overwrites the file before the body is checked, so a null body
        /// leaves an empty file.
        /// </summary>
        public static void ExportToXml(string name, PollResponseData data)
        {
            using (StreamWriter sw = new StreamWriter(name))
            {
                if (data.BodyBase64XML != null)
                {
                    byte[] bytes = Convert.FromBase64String(data.BodyBase64XML);
                    string msg = Encoding.UTF8.GetString(bytes);
                    sw.WriteLine(msg);
                }
            }
        }

        /// <summary>
        /// Writes the answer as received, its data still encrypted. Unlike ExportToXml, a null body
        /// throws here, after the file was created; the writer is closed either way.
        /// </summary>
        public static void ExportEncryptedToXml(string name, PollResponseData data)
        {
            using (StreamWriter sw = new StreamWriter(name))
            {
                byte[] messageAsBytes = Convert.FromBase64String(data.BodyBase64XML);

                string msg = Encoding.UTF8.GetString(messageAsBytes);
                sw.WriteLine(msg);
            }
        }

        /// <summary>
        /// Overwrites any existing file and writes the content followed by a line terminator.
        /// </summary>
        public static void ExportDecryptedToXml(string filename, string content)
        {
            StreamWriter sw = new StreamWriter(filename);
            sw.WriteLine(content);
            sw.Close();
        }
        
        /// <summary>
        /// The decrypted envelope content is gzip data, so decompression has to come after
        /// decryption.
        /// </summary>
        private static string DecryptData(byte[] data)
        {
            // dešifruj

            byte[] decryptedBytes = MessageHelper.Decrypt(ref data);

            //  rozpakuj

            byte[] decompressedBytes = MessageHelper.Decompress(ref decryptedBytes);

            string msg = Encoding.UTF8.GetString(decompressedBytes);

            return msg;
        }
    }
}
