/*
 * Holds a VS with a DatumOd to DatumDo range and an int CelkovyPocetZaznamu that stays 0 until
 * set.
 */
using System;
using System.Windows.Forms;
using NorreMex.Eneschopenka;

namespace NorreMex.Eneschopenka
{
   public class VratDznpZaObdobiData
    {
        public string VS { get; set; }
        public DateTime DatumOd { get; set; }
        public DateTime DatumDo { get; set; }
        public int CelkovyPocetZaznamu { get; set; }  
    }
}
