/*
 * A flat record of one TrvaniDpn notification: the common employer, person and notification fields
 * plus DatumVzniku, DatumVystaveniKeDni, the PovoleneVychazky dates and interval, and the doctor
 * data.
 */
using System;
using System.Windows.Forms;
using NorreMex.Eneschopenka;

namespace NorreMex.Eneschopenka
{
   public class TrvaniDpnData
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
        public DateTime DatumVystaveniKeDni { get; set; }
        /// <summary>
        /// PovoleneVychazky is a DateTime next to separate Od and Do dates, and each one reads as
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime PovoleneVychazky { get; set; }
        public DateTime PovoleneVychazkyOd { get; set; }
        public DateTime PovoleneVychazkyDo { get; set; }
        public string VychazkyInterval { get; set; }
        public string NazevPZS { get; set; }
        public string LekarJmeno { get; set; }
        /// <summary>
        /// AdresaICPE is one string here, not the separate street, number, town, postcode and state
        /// parts that AdresaIcpeType has.
        /// </summary>
        public string AdresaICPE { get; set; }
        public string IdNotifikace { get; set; }
        public string IdPripadu { get; set; }
        public string Poznamka { get; set; }
        public DateTime DatumVznikuNotifikace { get; set; }
        public DateTime PlatnostUdajuKeDni { get; set; }
       
    }
}
