/*
 * Notification type for XmlSerializer that extends NotifikaceAbstractV2Type with employment and
 * employee details, a start date, further detail, lists of addresses and Vychazky entries, and the
 * issuing doctor. Declaration order sets element order, so the two lists sit between the detail
 * and the doctor. The lists are plain arrays with no wrapper elements.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2")]
    public partial class VznikDpnInfoV2Type : NotifikaceAbstractV2Type {
        
        private ZamestnaniInfoType zamestnaniField;
        
        private ZamestnanecInfoSRcType zamestnanecField;
        
        /// <summary>
        /// Written as xs:date, so the time of day is dropped. This cannot be null, so a missing
        /// element reads back as default(DateTime).
        /// </summary>
        private System.DateTime datumNeschopenOdField;
        
        /// <summary>
        /// A nested object; when it is null, the UpresneniNeschopnosti element is omitted.
        /// </summary>
        private UpresneniNeschopnostiInfoType upresneniNeschopnostiField;
        
        /// <summary>
        /// Each address becomes its own AdresaMistaPobytu element. A null or empty array writes
        /// none, and reading collects every occurrence into the array.
        /// </summary>
        private AdresaDpnV2Type[] adresaMistaPobytuField;
        
        /// <summary>
        /// This is handled the same way as the addresses: repeated Vychazky elements with no
        /// wrapper, none when null or empty.
        /// </summary>
        private VychazkyType[] vychazkyField;
        
        /// <summary>
        /// A nested doctor object written after both lists; when it is null, the element is left
        /// out.
        /// </summary>
        private OsetrujiciLekarType lekarVystavilField;
        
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
        public UpresneniNeschopnostiInfoType UpresneniNeschopnosti {
            get {
                return this.upresneniNeschopnostiField;
            }
            set {
                this.upresneniNeschopnostiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdresaMistaPobytu")]
        public AdresaDpnV2Type[] AdresaMistaPobytu {
            get {
                return this.adresaMistaPobytuField;
            }
            set {
                this.adresaMistaPobytuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Vychazky")]
        public VychazkyType[] Vychazky {
            get {
                return this.vychazkyField;
            }
            set {
                this.vychazkyField = value;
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
