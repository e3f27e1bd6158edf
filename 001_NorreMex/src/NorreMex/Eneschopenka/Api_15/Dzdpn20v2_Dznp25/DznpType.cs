/*
 * Maps the DZNP request root of the DZNP/2025 namespace: the employer, one query in Item, and a
 * certificate as raw bytes. The query asks either by a list of decision numbers or by a date
 * range. The reply type DznpOdpovedType has a matching answer element for each of these.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZNP/2025")]
    [System.Xml.Serialization.XmlRootAttribute("DZNP", Namespace="http://schemas.cssz.cz/nem/DZNP/2025", IsNullable=false)]
    public partial class DznpType {
        
        private ZamestnavatelType zamestnavatelField;
        
        /// <summary>
        /// Holds a DznpTypeVratDzNpDleCislaRozhodnuti or a DznpTypeVratDzNpZaObdobi. The runtime
        /// type decides the element name that is written, and any other type throws during
        /// serialization.
        /// </summary>
        private object itemField;
        
        /// <summary>
        /// Written as base64 text inside the element. The bytes are serialized exactly as given,
        /// with no conversion here.
        /// </summary>
        private byte[] sifrovaciCertifikatField;
        
        /// <remarks/>
        public ZamestnavatelType Zamestnavatel {
            get {
                return this.zamestnavatelField;
            }
            set {
                this.zamestnavatelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VratDzNpDleCislaRozhodnuti", typeof(DznpTypeVratDzNpDleCislaRozhodnuti))]
        [System.Xml.Serialization.XmlElementAttribute("VratDzNpZaObdobi", typeof(DznpTypeVratDzNpZaObdobi))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SifrovaciCertifikat {
            get {
                return this.sifrovaciCertifikatField;
            }
            set {
                this.sifrovaciCertifikatField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.cssz.cz/nem/DZNP/2025")]
    public partial class DznpTypeVratDzNpZaObdobi {
        
        /// <summary>
        /// DataType=date writes only the calendar date, so any time of day is dropped. An unset
        /// field serializes as 0001-01-01, because a DateTime field is always written.
        /// </summary>
        private System.DateTime datumOdField;
        
        private System.DateTime datumDoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumOd {
            get {
                return this.datumOdField;
            }
            set {
                this.datumOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumDo {
            get {
                return this.datumDoField;
            }
            set {
                this.datumDoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.cssz.cz/nem/DZNP/2025")]
    public partial class DznpTypeVratDzNpDleCislaRozhodnuti {
        
        /// <summary>
        /// Each number becomes its own CisloRozhodnuti element with no wrapper, so the array
        /// {"A","B"} gives two sibling elements.
        /// </summary>
        private string[] cisloRozhodnutiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CisloRozhodnuti")]
        public string[] CisloRozhodnuti {
            get {
                return this.cisloRozhodnutiField;
            }
            set {
                this.cisloRozhodnutiField = value;
            }
        }
    }
}
