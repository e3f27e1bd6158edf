// Stand-in for the paid Rebex library (Rebex.Common): PKCS#7 enveloped data, handing on to
// System.Security.Cryptography.Pkcs.EnvelopedCms. The recipient's key is looked up in the
// current user's personal store.
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;

namespace Rebex.Security.Cryptography.Pkcs
{
    public class EnvelopedData
    {
        private readonly EnvelopedCms _cms = new EnvelopedCms();

        public ContentInfo ContentInfo
        {
            get { return new ContentInfo(_cms.ContentInfo.Content); }
        }

        /// <summary>
        /// True when a recipient's certificate with its private key is in CurrentUser\My.
        /// </summary>
        public bool HasPrivateKey
        {
            get { return FindRecipientCertificate() != null; }
        }

        public void Decode(byte[] data)
        {
            _cms.Decode(data);
        }

        public void Decrypt()
        {
            _cms.Decrypt(new X509Certificate2Collection(FindRecipientCertificate()));
        }

        private X509Certificate2 FindRecipientCertificate()
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                foreach (RecipientInfo recipient in _cms.RecipientInfos)
                {
                    var id = recipient.RecipientIdentifier;
                    X509Certificate2Collection found;
                    if (id.Type == SubjectIdentifierType.SubjectKeyIdentifier)
                    {
                        found = store.Certificates.Find(X509FindType.FindBySubjectKeyIdentifier, id.Value, false);
                    }
                    else
                    {
                        var issuerSerial = (X509IssuerSerial)id.Value;
                        found = store.Certificates.Find(X509FindType.FindBySerialNumber, issuerSerial.SerialNumber, false)
                            .Find(X509FindType.FindByIssuerDistinguishedName, issuerSerial.IssuerName, false);
                    }
                    foreach (X509Certificate2 cert in found)
                    {
                        if (cert.HasPrivateKey)
                            return cert;
                    }
                }
                return null;
            }
            finally
            {
                store.Close();
            }
        }
    }

    public class ContentInfo
    {
        private readonly byte[] _content;

        internal ContentInfo(byte[] content)
        {
            _content = content;
        }

        public byte[] ToArray()
        {
            return _content;
        }
    }
}
