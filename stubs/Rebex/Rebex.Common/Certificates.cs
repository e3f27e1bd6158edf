// Stand-in for the paid Rebex library (Rebex.Common): certificates and the certificate store,
// handing on to System.Security.Cryptography.X509Certificates.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Certificates
{
    public class Certificate
    {
        internal X509Certificate2 Inner { get; private set; }

        private Certificate(X509Certificate2 inner)
        {
            Inner = inner;
        }

        public static Certificate LoadPfx(string path, string password)
        {
            return new Certificate(new X509Certificate2(path, password, X509KeyStorageFlags.PersistKeySet));
        }
    }

    public enum CertificateStoreName
    {
        My
    }

    public class CertificateStore
    {
        // My is the only store name there is.
        public CertificateStore(CertificateStoreName name)
        {
        }

        /// <summary>
        /// Adds the certificate (with its private key) to the current user's store.
        /// </summary>
        public void Add(Certificate certificate)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                store.Add(certificate.Inner);
            }
            finally
            {
                store.Close();
            }

            // Mono's X509Store.Add keeps only the certificate. Mono's store finds the private key in
            // the key container named by Mono.Security's certificate Hash (as certmgr -importKey
            // writes it), so the key is put there.
            var monoCertificateType = Type.GetType("Mono.Security.X509.X509Certificate, Mono.Security");
            if (monoCertificateType != null && certificate.Inner.HasPrivateKey)
            {
                var monoCertificate = Activator.CreateInstance(monoCertificateType, certificate.Inner.RawData);
                var hash = (byte[])monoCertificateType.GetProperty("Hash").GetValue(monoCertificate, null);
                var csp = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = BitConverter.ToString(hash).Replace("-", "") });
                csp.ImportParameters(certificate.Inner.GetRSAPrivateKey().ExportParameters(true));
                // Mono saves the container when this is set, so it comes after the import.
                csp.PersistKeyInCsp = true;
            }
        }
    }

    public class CertificateException : Exception
    {
        public CertificateException(string message)
            : base(message)
        {
        }
    }
}
