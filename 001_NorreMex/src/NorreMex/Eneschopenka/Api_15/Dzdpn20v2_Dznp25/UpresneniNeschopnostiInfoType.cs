namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public partial class UpresneniNeschopnostiInfoType {
        
        private KodDruhuNemociType kodDruhuNemociField;
        
        private bool kodDruhuNemociFieldSpecified;
        
        private PriznakType pracovniUrazField;
        
        private bool pracovniUrazFieldSpecified;
        
        private PriznakType urazJinaOsobaField;
        
        private bool urazJinaOsobaFieldSpecified;
        
        private PriznakType alkoholOmamneLatkyField;
        
        private bool alkoholOmamneLatkyFieldSpecified;
        
        /// <remarks/>
        public KodDruhuNemociType KodDruhuNemoci {
            get {
                return this.kodDruhuNemociField;
            }
            set {
                this.kodDruhuNemociField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KodDruhuNemociSpecified {
            get {
                return this.kodDruhuNemociFieldSpecified;
            }
            set {
                this.kodDruhuNemociFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PriznakType PracovniUraz {
            get {
                return this.pracovniUrazField;
            }
            set {
                this.pracovniUrazField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PracovniUrazSpecified {
            get {
                return this.pracovniUrazFieldSpecified;
            }
            set {
                this.pracovniUrazFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PriznakType UrazJinaOsoba {
            get {
                return this.urazJinaOsobaField;
            }
            set {
                this.urazJinaOsobaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrazJinaOsobaSpecified {
            get {
                return this.urazJinaOsobaFieldSpecified;
            }
            set {
                this.urazJinaOsobaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PriznakType AlkoholOmamneLatky {
            get {
                return this.alkoholOmamneLatkyField;
            }
            set {
                this.alkoholOmamneLatkyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlkoholOmamneLatkySpecified {
            get {
                return this.alkoholOmamneLatkyFieldSpecified;
            }
            set {
                this.alkoholOmamneLatkyFieldSpecified = value;
            }
        }
    }
}
