/*
 * Holds one preview record that XmlSerializer reads from or writes to XML. It extends
 * PodaniNahledAbstractType with a person and a single date whose element name can vary. Item
 * carries the date and ItemElementName records which of two element names it belongs under, so the
 * two must be set and read together.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    public partial class PodaniPdpNahledType : PodaniNahledAbstractType {
        
        private OsobaNahledType pojistenkaField;
        
        /// <summary>
        /// Both allowed elements hold dates, so the stored value cannot tell them apart; only
        /// itemElementNameField does. Each is written with DataType date, which keeps the day and
        /// drops the time.
        /// </summary>
        private System.DateTime itemField;
        
        /// <summary>
        /// This is not written as an element of its own. XmlSerializer writes Item under the
        /// element this names, and when reading it sets this to the element it found.
        /// </summary>
        private ItemChoiceType2 itemElementNameField;
        
        /// <remarks/>
        public OsobaNahledType Pojistenka {
            get {
                return this.pojistenkaField;
            }
            set {
                this.pojistenkaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DatumOcekavanehoPorodu", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("DatumPorodu", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public System.DateTime Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType2 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
