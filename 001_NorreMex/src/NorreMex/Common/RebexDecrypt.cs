/*
 * Decrypts a CMS enveloped message with Rebex and returns the decrypted content bytes. The PFX
 * certificate is first added to the My store so that decryption can find its key.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Pkcs;
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace NorreMex.Common
{
    public class RebexDecrypt
    {
        /// <summary>
        /// Dekóduj data 
        /// </summary>
        public byte[] GetDecryptedData(ref byte[] data, string certificateFilename, string certificatePassword)
        {
            var cert = Certificate.LoadPfx(certificateFilename, certificatePassword);

            var certStore = new CertificateStore(CertificateStoreName.My);

            // The certificate stays in that store after the method returns.
            certStore.Add(cert);

            var envelopedData = new EnvelopedData();

            envelopedData.Decode(data);

            // Without a usable private key, the method throws a CertificateException naming the
            // PFX file.
            if (envelopedData.HasPrivateKey)
            {
                envelopedData.Decrypt();
                return envelopedData.ContentInfo.ToArray();
            }
            throw new CertificateException(String.Format("Certifikát {0} neobsahuje privátní klíč.", certificateFilename));
        }
    }
}
