using NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25;

namespace NorreMex.Eneschopenka
{
   /// <summary>
   /// Holds one parsed DZNP answer for the PDF: the employer's VS, the version, and the one
   /// answer kind that was returned (the other stays null).
   /// </summary>
   public class DznpOdpovedData
    {
        public string VS { get; set; }
        public string Verze { get; set; }
        public DznpOdpovedTypeVratDzNpDleCislaRozhodnutiOdpoved OdpovedDleCislaRozhodnuti { get; set; }
        public DznpOdpovedTypeVratDzNpZaObdobiOdpoved OdpovedZaObdobi { get; set; }
    }
}
