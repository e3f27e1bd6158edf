/*
 * Identifies a person in a preview by first name, surname and one identifier: either a birth date
 * or a birth number.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    public partial class OsobaNahledType {
        
        private string jmenoField;
        
        private string prijmeniField;
        
        /// <summary>
        /// Holds a DateTime when read from a DatumNarozeni element and a string when read from
        /// RodneCislo. On writing, the runtime type picks the element, so a DateTime goes out as a
        /// date-only DatumNarozeni. Any other type throws.
        /// </summary>
        private object itemField;
        
        /// <remarks/>
        public string Jmeno {
            get {
                return this.jmenoField;
            }
            set {
                this.jmenoField = value;
            }
        }
        
        /// <remarks/>
        public string Prijmeni {
            get {
                return this.prijmeniField;
            }
            set {
                this.prijmeniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DatumNarozeni", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("RodneCislo", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
