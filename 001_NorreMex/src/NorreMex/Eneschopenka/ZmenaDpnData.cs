/*
 * A flat record of one ZmenaDpn notification that, like VznikDpnData, has the string flags and
 * AdresaPobytu, but it keeps a DatumNeschopenOd to DatumNeschopenDo period both as DateTime and as
 * strings, has no single PovoleneVychazky date and adds two change flags.
 */
using System;
using System.Windows.Forms;



namespace NorreMex.Eneschopenka
{
   public class ZmenaDpnData
    {
        public string NazevZamestnavatele { get; set; }
        public string Ico { get; set; }
        public string Vs { get; set; }
        public string KodDruhuCinnosti { get; set; }
        public string DruhCinnosti { get; set; }
        public string Jmeno { get; set; }
        public string Prijmeni { get; set; }
        public string RodneCislo { get; set; }
        /// <summary>
        /// The name contains an accented í, so lookups by name must match that exact spelling.
        /// </summary>
        public DateTime DatumNarození { get; set; }
        public string CisloRozhodnuti { get; set; }
        public DateTime DatumNeschopenOd { get; set; }
        public DateTime DatumNeschopenDo { get; set; }
        /// <summary>
        /// The string twins sit next to the DateTime bounds, and nothing here keeps the two in
        /// step, so whoever fills one must also fill the other.
        /// </summary>
        public string sDatumNeschopenOd { get; set; }
        public string sDatumNeschopenDo { get; set; }
        public string Uraz { get; set; }
        public string PracovniUraz { get; set; }
        public string UrazJinaOsoba { get; set; }
        public string Alkohol { get; set; }
        public string AdresaPobytu { get; set; }
        public DateTime PovoleneVychazkyOd { get; set; }
        public DateTime PovoleneVychazkyDo { get; set; }
        public string VychazkyInterval { get; set; }
        public string NazevPZS { get; set; }
        public string LekarJmeno { get; set; }
        public string AdresaICPE { get; set; }
        public string IdNotifikace { get; set; }
        public string IdPripadu { get; set; }
        public string Poznamka { get; set; }
        public DateTime DatumVznikuNotifikace { get; set; }
        public DateTime PlatnostUdajuKeDni { get; set; }
        /// <summary>
        /// Both change flags default to false, so a record reads as unchanged unless the filling
        /// code sets them.
        /// </summary>
        public bool VychazkyChanged { get; set; }
        public bool UpresneniNeschopnostiChanged { get; set; }
    }
}
