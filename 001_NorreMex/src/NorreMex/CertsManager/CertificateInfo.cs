/*
 * Holds the displayed details of one X.509 certificate next to the certificate object itself.
 * Every property is a plain settable value, so nothing here keeps the text fields in step with
 * Certificate.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace NorreMex.CertsManager
{
    public class CertificateInfo
    {
        public String IssuedTo { get; set; }
        public String IssuedBy { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public String Subject{ get; set; }
        public String SerialNumber { get; set; }
        public X509Certificate2 Certificate { get; set; }
        public String SignatureAlgorithm { get; set; }
        public String SignatureHashAlgorithm { get; set; }
    }
}
