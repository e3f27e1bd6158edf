/*
 * Supplies the program's certificates. The user's encryption certificate is loaded from a PFX file
 * named in Configuration, and the signing certificates come from the current user's personal
 * store. ShowSigningCertificates fills a combo box with the signing certificates and preselects
 * the one whose thumbprint is stored in LastSignCertFilename. RememberSignCertificate writes that
 * file, so it must be called with the chosen certificate for the choice to be preselected on the
 * next run. When remembering is switched off, it deletes the file instead.
 */
namespace NorreMex.Helpers
{
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;
    using System.Windows.Forms;
    using NorreMex.CertsManager;

    public static class CertificateHelper
    {
        /// <summary>
        /// Šifrovací certifikát uživatele s privátním klíčem (userEncryptionCert, userEncryptionCertPassword).
        /// </summary>
        public static X509Certificate2 UserEncryptCert
        {
            // A new instance is loaded from the file on every read, so each caller gets its own
            // object. A missing file or a wrong password throws at the point of use.
            get { return new X509Certificate2(Configuration.UserEncryptCertPath, Configuration.UserEncryptCertPass); }
        }

        /// <summary>
        /// Certifikáty pro podpis: s privátním klíčem z osobního úložiště uživatele.
        /// </summary>
        public static List<CertificateInfo> GetSigningCertificates()
        {
            var list = new List<CertificateInfo>();
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 cert in store.Certificates)
            {
                // Certificates without a private key cannot sign, so they are left out. A store
                // with no such certificates gives an empty list.
                if (cert.HasPrivateKey)
                {
                    list.Add(new CertificateInfo
                    {
                        IssuedTo = cert.GetNameInfo(X509NameType.SimpleName, false),
                        IssuedBy = cert.GetNameInfo(X509NameType.SimpleName, true),
                        ValidFrom = cert.NotBefore,
                        ValidTo = cert.NotAfter,
                        Certificate = cert
                    });
                }
            }
            store.Close();
            return list;
        }

        /// <summary>
        /// Naplní výběr certifikátů pro podpis a předvybere zapamatovaný.
        /// </summary>
        public static void ShowSigningCertificates(ComboBox comboBox)
        {
            var certificates = GetSigningCertificates();
            comboBox.DataSource = certificates;
            comboBox.DisplayMember = "IssuedTo";
            string lastThumbprint = LastSignCertThumbprint;
            // An exact string comparison. With no stored file, lastThumbprint is null and matches
            // nothing, so the combo box keeps the first item its data source selected.
            var last = certificates.Find(info => info.Certificate.Thumbprint == lastThumbprint);
            if (last != null)
                comboBox.SelectedItem = last;
        }

        /// <summary>
        /// Otisk zapamatovaného certifikátu pro podpis (LastSignCertFilename), nebo null.
        /// </summary>
        public static string LastSignCertThumbprint
        {
            // Trim drops surrounding whitespace, so the stored text can compare equal to a
            // Thumbprint string.
            get { return File.Exists(Configuration.LastSignCertFilename) ? File.ReadAllText(Configuration.LastSignCertFilename).Trim() : null; }
        }

        /// <summary>
        /// Zapamatuje certifikát pro podpis, nebo zapomene zapamatovaný.
        /// </summary>
        public static void RememberSignCertificate(X509Certificate2 cert)
        {
            if (Configuration.RememberSignCertificate)
                File.WriteAllText(Configuration.LastSignCertFilename, cert.Thumbprint);
            else
                FileServicesHelper.DeleteFile(Configuration.LastSignCertFilename);
        }
    }
}
