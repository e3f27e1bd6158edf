/*
 * Maps the DZDPNOdpoved reply root of the DZDPN20-V2 namespace for XmlSerializer: a date interval
 * for the notifications and an array of notifications.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZDPN20-V2")]
    [System.Xml.Serialization.XmlRootAttribute("DZDPNOdpoved", Namespace="http://schemas.cssz.cz/nem/DZDPN20-V2", IsNullable=false)]
    public partial class DzdpnOdpovedType {
        
        private IntervalNotifikaciType intervalNotifikaciField;
        
        /// <summary>
        /// Written as a wrapper element named Notifikace, holding one Notifikace item element per
        /// array entry. IsNullable=false means no xsi:nil is written for entries.
        /// </summary>
        private NotifikaceAbstractV2Type[] notifikaceField;
        
        /// <remarks/>
        public IntervalNotifikaciType IntervalNotifikaci {
            get {
                return this.intervalNotifikaciField;
            }
            set {
                this.intervalNotifikaciField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notifikace", IsNullable=false)]
        public NotifikaceAbstractV2Type[] Notifikace {
            get {
                return this.notifikaceField;
            }
            set {
                this.notifikaceField = value;
            }
        }
    }
}
