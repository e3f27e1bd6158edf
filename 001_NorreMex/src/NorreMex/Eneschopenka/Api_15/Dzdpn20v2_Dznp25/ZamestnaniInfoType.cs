namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public partial class ZamestnaniInfoType {
        
        private string nazevZamestnavateleField;
        
        private string variabilniSymbolField;
        
        private string kodDruhuCinnostiField;
        
        private string nazevDruhuCinnostiField;
        
        private string identifikacniCisloOrganizaceField;
        
        /// <remarks/>
        public string NazevZamestnavatele {
            get {
                return this.nazevZamestnavateleField;
            }
            set {
                this.nazevZamestnavateleField = value;
            }
        }
        
        /// <remarks/>
        public string VariabilniSymbol {
            get {
                return this.variabilniSymbolField;
            }
            set {
                this.variabilniSymbolField = value;
            }
        }
        
        /// <remarks/>
        public string KodDruhuCinnosti {
            get {
                return this.kodDruhuCinnostiField;
            }
            set {
                this.kodDruhuCinnostiField = value;
            }
        }
        
        /// <remarks/>
        public string NazevDruhuCinnosti {
            get {
                return this.nazevDruhuCinnostiField;
            }
            set {
                this.nazevDruhuCinnostiField = value;
            }
        }
        
        /// <remarks/>
        public string IdentifikacniCisloOrganizace {
            get {
                return this.identifikacniCisloOrganizaceField;
            }
            set {
                this.identifikacniCisloOrganizaceField = value;
            }
        }
    }
}
