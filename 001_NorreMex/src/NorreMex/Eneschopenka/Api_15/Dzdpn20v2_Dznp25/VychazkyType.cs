namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VychazkyRozsireneType))]
    public partial class VychazkyType {
        
        private System.DateTime datumVychazkyOdField;
        
        private System.DateTime datumVychazkyDoField;
        
        private bool datumVychazkyDoFieldSpecified;
        
        private IntervalVychazekType[] intervalVychazekField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVychazkyOd {
            get {
                return this.datumVychazkyOdField;
            }
            set {
                this.datumVychazkyOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVychazkyDo {
            get {
                return this.datumVychazkyDoField;
            }
            set {
                this.datumVychazkyDoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVychazkyDoSpecified {
            get {
                return this.datumVychazkyDoFieldSpecified;
            }
            set {
                this.datumVychazkyDoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IntervalVychazek")]
        public IntervalVychazekType[] IntervalVychazek {
            get {
                return this.intervalVychazekField;
            }
            set {
                this.intervalVychazekField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public partial class VychazkyRozsireneType : VychazkyType {
        
        private PriznakType individualniVychazkyField;
        
        /// <remarks/>
        public PriznakType IndividualniVychazky {
            get {
                return this.individualniVychazkyField;
            }
            set {
                this.individualniVychazkyField = value;
            }
        }
    }
}
