/*
 * Wraps payloads for exchange: gzip compression and decompression, a detached CMS signature, CMS
 * enveloping for recipient certificates, and decryption with the user's encryption certificate
 * from CertificateHelper. The methods do not share state, and the ref parameters are only read.
 * The order in which they are combined is left to the caller.
 */
namespace NorreMex.Helpers
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Security.Cryptography.Pkcs;
    using System.Security.Cryptography.X509Certificates;

    internal static class MessageHelper
    {
        public static byte[] Compress(ref byte[] content)
        {
            using (var stream = new MemoryStream())
            {
                using (var zip = new GZipStream(stream, CompressionMode.Compress))
                {
                    zip.Write(content, 0, content.Length);
                    // Closing flushes the gzip footer into the memory stream. Without it, ToArray
                    // would return a truncated archive. Closing also disposes the MemoryStream,
                    // and ToArray still works on a disposed MemoryStream.
                    zip.Close();
                }
                return stream.ToArray();
            }
        }

        public static byte[] Decompress(ref byte[] data)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream(data))
                {
                    using (GZipStream innerZip = new GZipStream(stream, CompressionMode.Decompress))
                    {
                        using (MemoryStream newStream = new MemoryStream())
                        {
                            innerZip.CopyTo(newStream);
                            return newStream.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including data that is not gzip, is rethrown with a
                // "DecompressError" prefix and keeps the original exception as the inner one.
                throw new Exception("DecompressError:\r\n" + ex.Message, ex);
            }
        }

        public static byte[] Sign(ref byte[] content, ref X509Certificate2 signer)
        {
            // Passing true makes the signature detached: the encoded result carries only the
            // signature, so a verifier needs the content supplied separately.
            SignedCms signedCms = new SignedCms(new ContentInfo(content), true);

            CmsSigner cmsSigner = new CmsSigner(signer);

            // With silent set to false, Windows may show a prompt, for example for a key PIN,
            // while the private key is used.
            signedCms.ComputeSignature(cmsSigner, false);

            return signedCms.Encode();
        }

        public static byte[] Encrypt(ref byte[] content, ref X509Certificate2[] recipients)
        {
            EnvelopedCms enveCms = new EnvelopedCms(new ContentInfo(content));

            CmsRecipientCollection ce = new CmsRecipientCollection();

            foreach (X509Certificate2 rec in recipients)
            {
                ce.Add(new CmsRecipient(rec));
            }

            enveCms.Encrypt(ce);

            return enveCms.Encode();
        }

        /// <summary>
        /// Decrypts a CMS envelope with the user's encryption certificate from CertificateHelper
        /// and returns the inner content bytes.
        /// </summary>
        public static byte[] Decrypt(ref byte[] data)
        {
            EnvelopedCms enveCms = new EnvelopedCms();

            byte[] res = data;

            // Decode runs outside the try, so malformed input throws its own
            // CryptographicException, without the "DecryptError" prefix.
            enveCms.Decode(data);

            try
            {
                X509Certificate2Collection collection = new X509Certificate2Collection();
                collection.Add(CertificateHelper.UserEncryptCert);

                enveCms.Decrypt(collection);

                res = enveCms.ContentInfo.Content;
            }
            catch (Exception ex)
            {
                // Unlike Decompress, only the message text is kept here; the original exception is
                // not attached.
                throw new Exception(string.Format("DecryptError:\r\n{0}", ex.Message));
            }


            return res;
        }
    }
}
