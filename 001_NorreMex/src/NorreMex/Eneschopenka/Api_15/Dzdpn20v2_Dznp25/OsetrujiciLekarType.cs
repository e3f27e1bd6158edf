namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public partial class OsetrujiciLekarType {
        
        private string nazevPzsField;
        
        private string jmenoLekareField;
        
        private AdresaIcpeType adresaIcpeField;
        
        /// <remarks/>
        public string NazevPzs {
            get {
                return this.nazevPzsField;
            }
            set {
                this.nazevPzsField = value;
            }
        }
        
        /// <remarks/>
        public string JmenoLekare {
            get {
                return this.jmenoLekareField;
            }
            set {
                this.jmenoLekareField = value;
            }
        }
        
        /// <remarks/>
        public AdresaIcpeType AdresaIcpe {
            get {
                return this.adresaIcpeField;
            }
            set {
                this.adresaIcpeField = value;
            }
        }
    }
}
