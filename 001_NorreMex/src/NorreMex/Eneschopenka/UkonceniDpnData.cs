/*
 * A flat record of one UkonceniDpn notification that matches TrvaniDpnData, except that
 * DatumNeschopenOd and DatumNeschopenDo replace DatumVzniku and DatumVystaveniKeDni.
 */
using System;
using System.Windows.Forms;
using NorreMex.Eneschopenka;

namespace NorreMex.Eneschopenka
{
   public class UkonceniDpnData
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
        /// <summary>
        /// Both bounds are plain DateTime, so an unset bound reads as DateTime.MinValue.
        /// </summary>
        public DateTime DatumNeschopenDo { get; set; }
        public DateTime PovoleneVychazky { get; set; }
        public DateTime PovoleneVychazkyOd { get; set; }
        public DateTime PovoleneVychazkyDo { get; set; }
        public string VychazkyInterval { get; set; }
        public string NazevPZS { get; set; }
        public string LekarJmeno { get; set; }
        /// <summary>
        /// The address is kept as a single string rather than in parts.
        /// </summary>
        public string AdresaICPE { get; set; }
        public string IdNotifikace { get; set; }
        public string IdPripadu { get; set; }
        public string Poznamka { get; set; }
        public DateTime DatumVznikuNotifikace { get; set; }
        public DateTime PlatnostUdajuKeDni { get; set; }
        
    }
}
