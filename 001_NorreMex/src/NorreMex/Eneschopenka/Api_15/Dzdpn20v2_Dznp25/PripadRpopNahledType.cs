/*
 * Case preview for XmlSerializer that stands alone instead of extending a base type. It holds a
 * case number, status text, the issuing doctor, the treated person, a nested
 * UdajeOsetrovaniPeceType, several dates and hospitalization entries. Declaration order sets the
 * element order, so UdajeOsetrovaniPece is written between the person and the first date. Nothing
 * here checks how the dates relate to one another or requires any member.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    public partial class PripadRpopNahledType {
        
        /// <summary>
        /// A string; when it is null, the element is left out on write.
        /// </summary>
        private string cisloRozhodnutiField;
        
        /// <summary>
        /// A nested doctor object; when it is null, the LekarVystavil element is omitted.
        /// </summary>
        private OsetrujiciLekarType lekarVystavilField;
        
        /// <summary>
        /// Every DateTime member here is marked DataType date, so the time of day is lost when
        /// written and reads back as midnight.
        /// </summary>
        private System.DateTime datumPapirovehoPodaniField;
        
        /// <summary>
        /// This cannot be null, so an absent element reads as default(DateTime), which is
        /// indistinguishable from a real value.
        /// </summary>
        private System.DateTime datumStornaField;
        
        /// <summary>
        /// Free text with no restriction on its values in this class.
        /// </summary>
        private string stavPripaduField;
        
        private OsobaNahledType osetrovanaOsobaField;
        
        /// <summary>
        /// This nested choice holder is written only when it is non-null. Inside it, one flag
        /// element is selected by its ItemElementName.
        /// </summary>
        private UdajeOsetrovaniPeceType udajeOsetrovaniPeceField;
        
        /// <summary>
        /// A date-only member; a missing element leaves default(DateTime).
        /// </summary>
        private System.DateTime datumOdField;
        
        /// <summary>
        /// This is a DateTime serialized as xs:date, like the other date members.
        /// </summary>
        private System.DateTime trvaniKeDniField;
        
        /// <summary>
        /// This is kept exactly as set, with no check against DatumOd.
        /// </summary>
        private System.DateTime datumDoField;
        
        /// <summary>
        /// Written as sibling Hospitalizace elements without a wrapper. A null or empty array
        /// produces no elements, and reading builds the array from those present.
        /// </summary>
        private HospitalizaceType[] hospitalizaceField;
        
        /// <remarks/>
        public string CisloRozhodnuti {
            get {
                return this.cisloRozhodnutiField;
            }
            set {
                this.cisloRozhodnutiField = value;
            }
        }
        
        /// <remarks/>
        public OsetrujiciLekarType LekarVystavil {
            get {
                return this.lekarVystavilField;
            }
            set {
                this.lekarVystavilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPapirovehoPodani {
            get {
                return this.datumPapirovehoPodaniField;
            }
            set {
                this.datumPapirovehoPodaniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumStorna {
            get {
                return this.datumStornaField;
            }
            set {
                this.datumStornaField = value;
            }
        }
        
        /// <remarks/>
        public string StavPripadu {
            get {
                return this.stavPripaduField;
            }
            set {
                this.stavPripaduField = value;
            }
        }
        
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
        public UdajeOsetrovaniPeceType UdajeOsetrovaniPece {
            get {
                return this.udajeOsetrovaniPeceField;
            }
            set {
                this.udajeOsetrovaniPeceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime TrvaniKeDni {
            get {
                return this.trvaniKeDniField;
            }
            set {
                this.trvaniKeDniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Hospitalizace")]
        public HospitalizaceType[] Hospitalizace {
            get {
                return this.hospitalizaceField;
            }
            set {
                this.hospitalizaceField = value;
            }
        }
    }
}
