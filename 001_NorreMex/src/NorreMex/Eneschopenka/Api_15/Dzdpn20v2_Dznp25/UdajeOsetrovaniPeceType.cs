/*
 * Holds one flag chosen from three element names for XmlSerializer. Every alternative is a
 * PriznakType, so the value alone cannot show which element it came from. ItemElementName carries
 * that choice, and the two must be set together before writing.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreNpMessages:v1")]
    public partial class UdajeOsetrovaniPeceType {
        
        /// <summary>
        /// Filled from whichever of NarizenaKarantena, NemuzePecovatODite or Onemocnela appears in
        /// the XML.
        /// </summary>
        private PriznakType itemField;
        
        /// <summary>
        /// This has no element of its own. XmlSerializer writes Item under the name this holds and
        /// sets it when reading. Leaving it at its default value picks whichever element that value
        /// names.
        /// </summary>
        private ItemChoiceType1 itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NarizenaKarantena", typeof(PriznakType))]
        [System.Xml.Serialization.XmlElementAttribute("NemuzePecovatODite", typeof(PriznakType))]
        [System.Xml.Serialization.XmlElementAttribute("Onemocnela", typeof(PriznakType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public PriznakType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
