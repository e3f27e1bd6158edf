/*
 * Carries the result of a DZNP query in the IkreVratDzNp v1 namespace: a total record count and
 * ten arrays, one per kind of record. Each array is written as repeated elements with no wrapper,
 * so one response can hold several kinds side by side, and a reader has to look at every array.
 * The eight Podani arrays use the types listed in PodaniNahledAbstractType's XmlInclude
 * attributes. The two Pripad arrays use types not on that list.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    public partial class OdpovedDataType {
        
        /// <summary>
        /// XmlSerializer maps nonNegativeInteger to string, so the count arrives as text and must
        /// be parsed by the caller. The schema type has no upper bound, which a long or int parse
        /// could exceed.
        /// </summary>
        private string celkovyPocetZaznamuField;
        
        /// <summary>
        /// Each element name equals its property name, and the order of the properties here is the
        /// order in which XmlSerializer writes the arrays.
        /// </summary>
        private PodaniRpop1NahledType[] podaniRpop1Field;
        
        private PodaniRpop2NahledType[] podaniRpop2Field;
        
        private PodaniPdpNahledType[] podaniPdpField;
        
        private PodaniPhdzdNahledType[] podaniPhdzdField;
        
        private PodaniPtNpNahledType[] podaniPtNpField;
        
        /// <summary>
        /// Typed as PodaniHolNpNahledType, which adds the insured person and two change blocks to
        /// the shared base fields.
        /// </summary>
        private PodaniHolNpNahledType[] podaniHolNpField;
        
        private PodaniRpdp1NahledType[] podaniRpdp1Field;
        
        private PodaniRpdp2NahledType[] podaniRpdp2Field;
        
        /// <summary>
        /// Case previews rather than submissions. Their types are not among those listed in
        /// PodaniNahledAbstractType's XmlInclude attributes.
        /// </summary>
        private PripadRpopNahledType[] pripadRpopField;
        
        private PripadRpdpNahledType[] pripadRpdpField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string CelkovyPocetZaznamu {
            get {
                return this.celkovyPocetZaznamuField;
            }
            set {
                this.celkovyPocetZaznamuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PodaniRpop1")]
        public PodaniRpop1NahledType[] PodaniRpop1 {
            get {
                return this.podaniRpop1Field;
            }
            set {
                this.podaniRpop1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PodaniRpop2")]
        public PodaniRpop2NahledType[] PodaniRpop2 {
            get {
                return this.podaniRpop2Field;
            }
            set {
                this.podaniRpop2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PodaniPdp")]
        public PodaniPdpNahledType[] PodaniPdp {
            get {
                return this.podaniPdpField;
            }
            set {
                this.podaniPdpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PodaniPhdzd")]
        public PodaniPhdzdNahledType[] PodaniPhdzd {
            get {
                return this.podaniPhdzdField;
            }
            set {
                this.podaniPhdzdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PodaniPtNp")]
        public PodaniPtNpNahledType[] PodaniPtNp {
            get {
                return this.podaniPtNpField;
            }
            set {
                this.podaniPtNpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PodaniHolNp")]
        public PodaniHolNpNahledType[] PodaniHolNp {
            get {
                return this.podaniHolNpField;
            }
            set {
                this.podaniHolNpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PodaniRpdp1")]
        public PodaniRpdp1NahledType[] PodaniRpdp1 {
            get {
                return this.podaniRpdp1Field;
            }
            set {
                this.podaniRpdp1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PodaniRpdp2")]
        public PodaniRpdp2NahledType[] PodaniRpdp2 {
            get {
                return this.podaniRpdp2Field;
            }
            set {
                this.podaniRpdp2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PripadRpop")]
        public PripadRpopNahledType[] PripadRpop {
            get {
                return this.pripadRpopField;
            }
            set {
                this.pripadRpopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PripadRpdp")]
        public PripadRpdpNahledType[] PripadRpdp {
            get {
                return this.pripadRpdpField;
            }
            set {
                this.pripadRpdpField = value;
            }
        }
    }
}
