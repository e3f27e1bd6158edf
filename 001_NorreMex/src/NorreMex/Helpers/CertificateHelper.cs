namespace NorreMex.Helpers
{
    using System.Security.Cryptography.X509Certificates;

    public static class CertificateHelper
    {
        /// <summary>
        /// Šifrovací certifikát uživatele s privátním klíčem (userEncryptionCert, userEncryptionCertPassword).
        /// </summary>
        public static X509Certificate2 UserEncyptCert
        {
            get { return new X509Certificate2(Configuration.UserEncryptCerthPath, Configuration.UserEncryptCertPass); }
        }
    }
}
