/*
 * A plain property bag for one submission with no logic of its own: identifiers and state, three
 * dates, NazevPzs and JmenoLekare with an address split into parts, the person's identity and
 * three flags.
 */
using System;
using System.Windows.Forms;
using NorreMex.Eneschopenka;

namespace NorreMex.Eneschopenka
{
   public  class PodaniRpop1
    {

        public string IdPodani { get; set; }
        public string CisloRozhodnuti { get; set; }
        public string OpravnePodani { get; set; }
        /// <summary>
        /// DateTime values are not nullable, so a date that is never set reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DatumVystaveni { get; set; }
        public DateTime DatumPrijeti { get; set; }
        public string StavPodani { get; set; }
        public string Poznamka { get; set; }
        public DateTime CasZmeny { get; set; }
        public string NazevPzs { get; set; }
        public string JmenoLekare { get; set; }
        public string Ulice { get; set; }
        public string CisloPopisne { get; set; }
        public string CisloOrientacni { get; set; }
        public string NazevObce { get; set; }
        public string Psc { get; set; }
        public string KodStatu { get; set; }
        public string Jmeno { get; set; }
        public string Prijmeni { get; set; }
        public string RodneCislo { get; set; }
        public DateTime DatumNarozeni { get; set; }
        public DateTime DatumOd { get; set; }
        /// <summary>
        /// These three flags are strings, so their allowed values depend entirely on the code that
        /// fills them.
        /// </summary>
        public string Onemocnela { get; set; }
        public string NarizenaKarantena { get; set; }
        public string NemuzePecovatODite { get; set; }
       
    }
}
