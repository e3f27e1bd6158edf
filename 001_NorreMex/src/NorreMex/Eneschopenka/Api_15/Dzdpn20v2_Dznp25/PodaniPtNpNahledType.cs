/*
 * Preview record for XmlSerializer that pairs a treated person with one date on top of
 * PodaniNahledAbstractType. The members are written in declaration order.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    public partial class PodaniPtNpNahledType : PodaniNahledAbstractType {
        
        private OsobaNahledType osetrovanaOsobaField;
        
        /// <summary>
        /// This is written as xs:date, so any time of day is dropped on write. DateTime cannot be
        /// null, so a missing element leaves default(DateTime) after reading.
        /// </summary>
        private System.DateTime datumKeDniField;
        
        /// <remarks/>
        public OsobaNahledType OsetrovanaOsoba {
            get {
                return this.osetrovanaOsobaField;
            }
            set {
                this.osetrovanaOsobaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumKeDni {
            get {
                return this.datumKeDniField;
            }
            set {
                this.datumKeDniField = value;
            }
        }
    }
}
