/*
 * Code-and-text pair for XmlSerializer. It is mapped to a different XML namespace from most
 * neighbouring types, so its elements are qualified under that namespace.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZNP/2025")]
    public partial class StatusType {
        
        /// <summary>
        /// Holds a StatusTypeKod value, written as the Kod element before Popis.
        /// </summary>
        private StatusTypeKod kodField;
        
        /// <summary>
        /// Descriptive text; when it is null, the Popis element is omitted on write.
        /// </summary>
        private string popisField;
        
        /// <remarks/>
        public StatusTypeKod Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <remarks/>
        public string Popis {
            get {
                return this.popisField;
            }
            set {
                this.popisField = value;
            }
        }
    }
}
