/*
 * Preview record for XmlSerializer with a treated person, a start date and one element chosen from
 * three alternatives of different types. Item and ItemElementName form a pair. The name picks
 * which alternative is written, and the object in Item must be of the type declared for that name.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    public partial class PodaniRpdp1NahledType : PodaniNahledAbstractType {
        
        private OsobaNahledType osetrovanaOsobaField;
        
        /// <summary>
        /// Holds a HospitalizaceType[] for Hospitalizace, a PriznakType for InkurabilniStav or a
        /// string for NavazujiciRozhodnuti. For example, storing a string while ItemElementName
        /// names Hospitalizace gives a type mismatch that XmlSerializer rejects when writing.
        /// </summary>
        private object itemField;
        
        /// <summary>
        /// This has no element of its own. Set it before serializing. After reading, it tells which
        /// of the three alternatives was present.
        /// </summary>
        private ItemChoiceType itemElementNameField;
        
        /// <summary>
        /// This is date-only and cannot be null, so an absent element reads back as
        /// default(DateTime). That value looks like any other date.
        /// </summary>
        private System.DateTime datumOdField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("Hospitalizace", typeof(HospitalizaceType[]))]
        [System.Xml.Serialization.XmlElementAttribute("InkurabilniStav", typeof(PriznakType))]
        [System.Xml.Serialization.XmlElementAttribute("NavazujiciRozhodnuti", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
    }
}
