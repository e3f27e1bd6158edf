/*
 * Base of the eight submission preview types, holding the fields they share: decision number,
 * correction flag, issue and receipt dates, processing state and issuing doctor. XmlInclude lets
 * XmlSerializer accept any of the eight where this base is declared and write it with xsi:type. A
 * new subtype has to be added to this list, or serializing it throws. Being abstract, the base
 * itself cannot be created, so input without a usable xsi:type cannot be read into it.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PodaniPdpNahledType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PodaniPhdzdNahledType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PodaniRpop1NahledType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PodaniRpop2NahledType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PodaniPtNpNahledType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PodaniHolNpNahledType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PodaniRpdp1NahledType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PodaniRpdp2NahledType))]
    public abstract partial class PodaniNahledAbstractType {
        
        /// <summary>
        /// The same decision number that the request's VratDzNpDleCislaRozhodnuti list and the
        /// per-decision answer use.
        /// </summary>
        private string cisloRozhodnutiField;
        
        private PriznakType opravnePodaniField;
        
        /// <summary>
        /// Date only. As a non-nullable DateTime it is always written, and goes out as 0001-01-01
        /// when left unset.
        /// </summary>
        private System.DateTime datumVystaveniField;
        
        /// <summary>
        /// Same date-only handling as DatumVystaveni, and also always present in the output.
        /// </summary>
        private System.DateTime datumPrijetiField;
        
        /// <summary>
        /// The processing state of this one submission, separate from the Status that a
        /// per-decision answer entry carries.
        /// </summary>
        private StavZpracovaniType stavZpracovaniField;
        
        private OsetrujiciLekarType lekarVystavilField;
        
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
        public PriznakType OpravnePodani {
            get {
                return this.opravnePodaniField;
            }
            set {
                this.opravnePodaniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVystaveni {
            get {
                return this.datumVystaveniField;
            }
            set {
                this.datumVystaveniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumPrijeti {
            get {
                return this.datumPrijetiField;
            }
            set {
                this.datumPrijetiField = value;
            }
        }
        
        /// <remarks/>
        public StavZpracovaniType StavZpracovani {
            get {
                return this.stavZpracovaniField;
            }
            set {
                this.stavZpracovaniField = value;
            }
        }
        
        /// <remarks/>
        public OsetrujiciLekarType LekarVystavil {
            get {
                return this.lekarVystavilField;
            }
            set {
                this.lekarVystavilField = value;
            }
        }
    }
}
