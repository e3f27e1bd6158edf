/*
 * Collects notification records by kind into five lists, one each for VznikDpnData, TrvaniDpnData,
 * UkonceniDpnData, ZmenaDpnData and StornoDpnData.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NorreMex.Eneschopenka;

namespace NorreMex.Eneschopenka
{
   public  class NeschopenkaData
    {
        public List<VznikDpnData> VznikDpnDataList { get; set; }
        public List<TrvaniDpnData> TrvaniDpnDataList { get; set; }
        public List<UkonceniDpnData> UkonceniDpnDataList { get; set; }
        public List<ZmenaDpnData> ZmenaDpnDataList { get; set; }
        public List<StornoDpnData> StornoDpnDataList { get; set; }

        /// <summary>
        /// All five lists start empty, so callers can add to them right away, but the public
        /// setters can still replace any list, even with null.
        /// </summary>
        public NeschopenkaData()
        {
              VznikDpnDataList = new List<VznikDpnData>();
              TrvaniDpnDataList =  new List<TrvaniDpnData>();
              UkonceniDpnDataList = new List<UkonceniDpnData>();
              ZmenaDpnDataList = new List<ZmenaDpnData>();
              StornoDpnDataList = new List<StornoDpnData>();
           
        }
    }
}
