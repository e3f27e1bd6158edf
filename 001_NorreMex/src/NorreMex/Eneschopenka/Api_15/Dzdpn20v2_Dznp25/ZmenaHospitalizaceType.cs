/*
 * Holds two date-only values, HospitalizaceOd and HospitalizaceDo, which are serialized as child
 * elements in that order.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    public partial class ZmenaHospitalizaceType {
        
        /// <summary>
        /// DateTime is a value type, so an unset value reads as DateTime.MinValue. DataType date
        /// drops the time of day on write and yields midnight on read.
        /// </summary>
        private System.DateTime hospitalizaceOdField;
        
        /// <summary>
        /// Stored independently of HospitalizaceOd; no order between the two dates is enforced
        /// here.
        /// </summary>
        private System.DateTime hospitalizaceDoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime HospitalizaceOd {
            get {
                return this.hospitalizaceOdField;
            }
            set {
                this.hospitalizaceOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime HospitalizaceDo {
            get {
                return this.hospitalizaceDoField;
            }
            set {
                this.hospitalizaceDoField = value;
            }
        }
    }
}
