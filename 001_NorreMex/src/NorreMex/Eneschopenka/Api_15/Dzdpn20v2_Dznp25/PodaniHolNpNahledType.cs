/*
 * A submission preview of the HolNp kind. It inherits the shared preview fields from
 * PodaniNahledAbstractType and adds the insured person plus two further blocks, whose types are
 * ZmenaHospitalizaceType and PrevzetiDoPeceType.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    public partial class PodaniHolNpNahledType : PodaniNahledAbstractType {
        
        /// <summary>
        /// Identifies the person through OsobaNahledType, where exactly one of birth date or birth
        /// number is held in Item.
        /// </summary>
        private OsobaNahledType pojistenecField;
        
        private ZmenaHospitalizaceType zmenaHospitalizaceField;
        
        private PrevzetiDoPeceType prevzetiDoPeceField;
        
        /// <remarks/>
        public OsobaNahledType Pojistenec {
            get {
                return this.pojistenecField;
            }
            set {
                this.pojistenecField = value;
            }
        }
        
        /// <remarks/>
        public ZmenaHospitalizaceType ZmenaHospitalizace {
            get {
                return this.zmenaHospitalizaceField;
            }
            set {
                this.zmenaHospitalizaceField = value;
            }
        }
        
        /// <remarks/>
        public PrevzetiDoPeceType PrevzetiDoPece {
            get {
                return this.prevzetiDoPeceField;
            }
            set {
                this.prevzetiDoPeceField = value;
            }
        }
    }
}
