/*
 * Wraps a signature and an XML body, both already prepared by the caller, into the CSSZ envelope
 * XML and holds the result as one string. The constructor stores both inputs and builds the text
 * at once, so the envelope is ready as soon as the object exists. Building trims trailing line
 * breaks from the inputs, maps the message type to its eType attribute text and writes the Header
 * (Signature, Vendor) and Body elements line by line. Both inputs are inserted verbatim into
 * element content, so they must already be in a form that fits there, such as base64 text.
 */
using System;
using System.Linq;
using System.Text;
using NorreMex.Helpers;
using System.Security.Cryptography.X509Certificates;

using NorreMex.Enums;

namespace NorreMex.Lanravo
{
    /// <summary>
    /// Třída pro generování CSSZ message z podpisu a těla
    /// </summary>
    public class CsszMessageEnvelope
    {
        /// <summary>
        /// Holds the signature text as passed in; building trims trailing line breaks from it in
        /// place.
        /// </summary>
        private string _signature;
        private string _body;
        /// <summary>
        /// The finished envelope text, written once by CreateCsszMessageEnvelope and returned by
        /// ToString.
        /// </summary>
        private string _csszMessage;

        /// <summary>
        /// Celý obsah obálky
        /// </summary>
        public string CsszMessage
        {
            // Gets the same text as _csszMessage after construction, but the public setter lets
            // callers replace it without changing what ToString returns.
            get; set;
        }

        /// <summary>
        /// Konstruktor, jako vstupní parametry jsou podpis do hlavičky, těla(XML, netisknout zalomení) 
        /// a varianty (viz enumerace ETypes)
        /// </summary>
        /// <param name="signature">Podpis zprávy pro zprávu</param>
        /// <param name="body">Tělo zprávy v XML</param>
        /// <param name="eType">Typ zprávy</param>
        public CsszMessageEnvelope(string signature, string body, ETypes eType)
        {
            _signature = signature;
            _body = body;
            // Building happens inside the constructor, so a null signature or body fails here,
            // when TrimEnd is called on it.
            CreateCsszMessageEnvelope(eType);                   
        }

        private void CreateCsszMessageEnvelope(ETypes eType)
        {
            // Only trailing CR and LF characters are removed. For example, "QUJD\r\n" becomes
            // "QUJD", so the closing tag follows the content on the same line. Leading whitespace
            // and trailing spaces stay in place.
            _body = _body.TrimEnd(new char[] { '\n', '\r' });
            _signature = _signature.TrimEnd(new char[] { '\n', '\r' });
            // Unknown or unmapped values yield an empty string, which produces eType="" in the
            // output.
            var type = GetETypeStr(eType);

            StringBuilder sb = new StringBuilder();

            // In every format string, {0} is the line break and {1} the inserted value. Each line
            // ends with Environment.NewLine, so the separator is CRLF on Windows. The leading
            // indentation becomes part of the output.
            sb.AppendFormat("        <Message xmlns=\"http://www.cssz.cz/XMLSchema/envelope\" version=\"1.2\" eType=\"{1}\">{0}", Environment.NewLine, type);
            sb.Append("            <Header>" + Environment.NewLine);
            sb.AppendFormat("                <Signature xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" dt:dt=\"bin.base64\">{1}</Signature>{0}", Environment.NewLine, _signature);
            // The version attribute is read from the entry assembly each time an envelope is
            // built.
            sb.AppendFormat("                <Vendor productName=\"ZenroliaLanravo\" version=\"{1}\" />{0}", Environment.NewLine, AssemblyHelper.GetEntryAssemblyVersion());
            sb.Append("            </Header>" + Environment.NewLine);
            // The Body is declared as encrypted base64, but this class neither encrypts nor
            // encodes anything; the caller must supply text that is already in that form.
            sb.AppendFormat("            <Body xmlns:dt=\"urn:schemas-microsoft-com:datatypes\" encrypted=\"yes\" contentEncoding=\"raw\"  dt:dt=\"bin.base64\">{1}</Body>{0}", Environment.NewLine, _body);
            // The closing tag has no trailing line break, so the envelope ends directly after it.
            sb.Append("        </Message>");

            _csszMessage = sb.ToString();
            CsszMessage = _csszMessage;
        }

        /// <summary>
        /// Maps each enum member to the eType attribute text. Most results are the member name in
        /// upper case, with two exceptions: DZDPN20V2 gives "DZDPN20-V2" and PREZEC gives
        /// "PREZEC26". Any member without a case here falls to default and yields an empty string.
        /// </summary>
        private static string GetETypeStr(ETypes eType)
        {
            switch (eType)
            {
                case ETypes.Unknown:
                    return String.Empty;                    
                case ETypes.Reldp:
                    return "RELDP";                   
                case ETypes.Prihl:
                    return "PRIHL";                    
                case ETypes.Onz:
                    return "ONZ";                   
                case ETypes.Onz22:
                    return "ONZ22";                    
                case ETypes.Eldp09:
                    return "ELDP09";                   
                case ETypes.Osvc08:
                    return "OSVC08";                   
                case ETypes.Osvc09:
                    return "OSVC09";                    
                case ETypes.Osvc10:
                    return "OSVC10";                   
                case ETypes.Osvc11:
                    return "OSVC11";                    
                case ETypes.Osvc12:
                    return "OSVC12";                   
                case ETypes.Osvc13:
                    return "OSVC13";                   
                case ETypes.Osvc14:
                    return "OSVC14";                   
                case ETypes.Osvc15:
                    return "OSVC15";                   
                case ETypes.Osvc16:
                    return "OSVC16";                    
                case ETypes.Osvc17:
                    return "OSVC17";                   
                case ETypes.Osvc18:
                    return "OSVC18";                    
                case ETypes.Osvc20:
                    return "OSVC20";                    
                case ETypes.Osvc21:
                    return "OSVC21";                   
                case ETypes.Osvc22:
                    return "OSVC22";                   
                case ETypes.Osvc23:
                    return "OSVC23";
                case ETypes.Ozuspoj23:
                    return "OZUSPOJ23";
                case ETypes.Pvpoj09:
                    return "PVPOJ09";                    
                case ETypes.Pvpoj10:
                    return "PVPOJ10";                   
                case ETypes.Pvpoj11:
                    return "PVPOJ11";                    
                case ETypes.Pvpoj12:
                    return "PVPOJ12";                   
                case ETypes.Pvpoj13:
                    return "PVPOJ13";                   
                case ETypes.Pvpoj15:
                    return "PVPOJ15";                   
                case ETypes.Pvpoj16:
                    return "PVPOJ16";                   
                case ETypes.Pvpoj19:
                    return "PVPOJ19";                    
                case ETypes.Pvpoj20:
                    return "PVPOJ20";                    
                case ETypes.Pvpoj21:
                    return "PVPOJ21";                   
                case ETypes.Pvpoj23:
                    return "PVPOJ23";
                case ETypes.Pvpoj25:
                    return "PVPOJ25";

                case ETypes.Nempri10:
                    return "NEMPRI10";
                case ETypes.Nempri15:
                    return "NEMPRI15";
                case ETypes.Nempri16:
                    return "NEMPRI16";
                case ETypes.Nempri17:
                    return "NEMPRI17";
                case ETypes.Nempri18:
                    return "NEMPRI18";
                case ETypes.Nempri20:
                    return "NEMPRI20";
                case ETypes.Nempri25:
                    return "NEMPRI25";

                case ETypes.Hpn10:
                    return "HPN10";
                case ETypes.Hpn18:
                    return "HPN18";

                case ETypes.HZUPN20:
                    return "HZUPN20";
                case ETypes.DZDPN20:
                    return "DZDPN20";
                case ETypes.DZDPN20V2:
                    return "DZDPN20-V2";
                case ETypes.VPDPP24:
                    return "VPDPP24";
                case ETypes.NPOSVC25:
                    return "NPOSVC25";
                case ETypes.REGZEC25:
                    return "REGZEC25";
                case ETypes.JMHZ25:
                    return "JMHZ25";
                case ETypes.REGZELDOPL25:
                    return "REGZELDOPL25";
                case ETypes.DZNP25:
                    return "DZNP25";
                case ETypes.PREZEC:
                    return "PREZEC26";
                case ETypes.Postp09:
                    return "POSTP09";
                case ETypes.UsrCert:
                    return "USRCERT";
                                
                default:
                    return string.Empty;
            }
            
        }

        /// <summary>
        /// Používá se pro výpis celého zaobleného CSSZ paketu
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the text built in the constructor, even if the CsszMessage property was
            // later reassigned.
            return _csszMessage;
        }
    }
}
