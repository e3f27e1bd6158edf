/*
 * Notification type for XmlSerializer that extends NotifikaceAbstractV2Type with employment and
 * employee details, two dates and the confirming doctor. The members follow the base members in
 * declaration order. The two dates are independent fields with no consistency check.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2")]
    public partial class TrvaniDpnInfoV2Type : NotifikaceAbstractV2Type {
        
        /// <summary>
        /// A nested object; when it is null, the Zamestnani element is not written.
        /// </summary>
        private ZamestnaniInfoType zamestnaniField;
        
        private ZamestnanecInfoSRcType zamestnanecField;
        
        /// <summary>
        /// Written as xs:date, so only the day is kept. A missing element reads back as
        /// default(DateTime), because the type cannot be null.
        /// </summary>
        private System.DateTime datumNeschopenOdField;
        
        /// <summary>
        /// This is also date-only and has no link in code to DatumNeschopenOd; any pair of values
        /// is accepted.
        /// </summary>
        private System.DateTime datumVystaveniKeDniField;
        
        /// <summary>
        /// A nested doctor object, written last; when it is null, the element is omitted.
        /// </summary>
        private OsetrujiciLekarType lekarPotvrdilField;
        
        /// <remarks/>
        public ZamestnaniInfoType Zamestnani {
            get {
                return this.zamestnaniField;
            }
            set {
                this.zamestnaniField = value;
            }
        }
        
        /// <remarks/>
        public ZamestnanecInfoSRcType Zamestnanec {
            get {
                return this.zamestnanecField;
            }
            set {
                this.zamestnanecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumNeschopenOd {
            get {
                return this.datumNeschopenOdField;
            }
            set {
                this.datumNeschopenOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DatumVystaveniKeDni {
            get {
                return this.datumVystaveniKeDniField;
            }
            set {
                this.datumVystaveniKeDniField = value;
            }
        }
        
        /// <remarks/>
        public OsetrujiciLekarType LekarPotvrdil {
            get {
                return this.lekarPotvrdilField;
            }
            set {
                this.lekarPotvrdilField = value;
            }
        }
    }
}
