/*
 * A flat record of one StornoDpn notification with no logic that holds only the fields common to
 * every notification record here, without any period, PovoleneVychazky or doctor fields.
 */
using System;
using System.Windows.Forms;
using NorreMex.Eneschopenka;

namespace NorreMex.Eneschopenka
{
   public class StornoDpnData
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
        /// The name contains an accented í, so binding or reflection by name must match that exact
        /// spelling.
        /// </summary>
        public DateTime DatumNarození { get; set; }
        public string CisloRozhodnuti { get; set; }
        public string IdNotifikace { get; set; }
        public string IdPripadu { get; set; }
        public string Poznamka { get; set; }
        public DateTime DatumVznikuNotifikace { get; set; }
        public DateTime PlatnostUdajuKeDni { get; set; }
        
    }
}
