namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VznikDpnInfoV2Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VznikDpnOznamV2Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZmenaDpnInfoV2Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrvaniDpnInfoV2Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UkonceniDpnInfoV2Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StornoDpnInfoV2Type))]
    public abstract partial class NotifikaceAbstractV2Type {
        
        private string idNotifikaceField;
        
        private System.DateTime datumVznikuNotifikaceField;
        
        private string cisloRozhodnutiField;
        
        private string idPripaduField;
        
        private string poznamkaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string IdNotifikace {
            get {
                return this.idNotifikaceField;
            }
            set {
                this.idNotifikaceField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DatumVznikuNotifikace {
            get {
                return this.datumVznikuNotifikaceField;
            }
            set {
                this.datumVznikuNotifikaceField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string IdPripadu {
            get {
                return this.idPripaduField;
            }
            set {
                this.idPripaduField = value;
            }
        }
        
        /// <remarks/>
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
    }
}
