/*
 * Preview record for XmlSerializer that adds a person and a list of hospitalization entries to
 * PodaniNahledAbstractType. Every member is a plain get/set wrapper, so nothing is validated here.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    public partial class PodaniPhdzdNahledType : PodaniNahledAbstractType {
        
        private OsobaNahledType diteField;
        
        /// <summary>
        /// Each entry is written as its own HospitalizaceDitete element, with no wrapper element
        /// around them. A null or empty array writes none, and reading builds the array from
        /// however many elements appear.
        /// </summary>
        private HospitalizaceType[] hospitalizaceDiteteField;
        
        /// <remarks/>
        public OsobaNahledType Dite {
            get {
                return this.diteField;
            }
            set {
                this.diteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HospitalizaceDitete")]
        public HospitalizaceType[] HospitalizaceDitete {
            get {
                return this.hospitalizaceDiteteField;
            }
            set {
                this.hospitalizaceDiteteField = value;
            }
        }
    }
}
