/*
 * A flat record of one VznikDpn notification: the common employer, person and notification fields
 * plus DatumVzniku, four string flags, AdresaPobytu, the PovoleneVychazky dates and interval, and
 * the doctor data.
 */
using System;
using System.Windows.Forms;
using NorreMex.Eneschopenka;

namespace NorreMex.Eneschopenka
{
   public class VznikDpnData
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
        public DateTime DatumVzniku { get; set; }
        /// <summary>
        /// Uraz and the three flags after it are strings rather than bool or PriznakType, so any
        /// text the filling code writes is kept as it is.
        /// </summary>
        public string Uraz { get; set; }
        public string PracovniUraz { get; set; }
        public string UrazJinaOsoba { get; set; }
        public string Alkohol { get; set; }
        /// <summary>
        /// AdresaPobytu is one string, unlike the split parts of AdresaDpnV2Type.
        /// </summary>
        public string AdresaPobytu { get; set; }
        public DateTime PovoleneVychazky { get; set; }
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
    }
}
