/*
 * Maps the DZNPOdpoved reply of the DZNP/2025 namespace for XmlSerializer. The root carries the
 * employer, a version attribute and one of three answer elements in Item. The two query answers
 * each carry an OdpovedDataType payload: one per decision number with its own status, the other
 * for a date range of changes. The cancellation answer type has no members at all. Callers read
 * Item and test its runtime type to learn which answer arrived.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZNP/2025")]
    [System.Xml.Serialization.XmlRootAttribute("DZNPOdpoved", Namespace="http://schemas.cssz.cz/nem/DZNP/2025", IsNullable=false)]
    public partial class DznpOdpovedType {
        
        private ZamestnavatelType zamestnavatelField;
        
        /// <summary>
        /// XmlSerializer picks the element name from the object's runtime type when writing, and
        /// the type from the element name when reading. Assigning an object of any other type makes
        /// serialization throw.
        /// </summary>
        private object itemField;
        
        /// <summary>
        /// Written as an XML attribute of the root, not as an element. A null value leaves the
        /// attribute out.
        /// </summary>
        private string verzeField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("VratDzNpDleCislaRozhodnutiOdpoved", typeof(DznpOdpovedTypeVratDzNpDleCislaRozhodnutiOdpoved))]
        [System.Xml.Serialization.XmlElementAttribute("VratDzNpZaObdobiOdpoved", typeof(DznpOdpovedTypeVratDzNpZaObdobiOdpoved))]
        [System.Xml.Serialization.XmlElementAttribute("ZrusVraceniZmenOdpoved", typeof(DznpOdpovedTypeZrusVraceniZmenOdpoved))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string verze {
            get {
                return this.verzeField;
            }
            set {
                this.verzeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.cssz.cz/nem/DZNP/2025")]
    public partial class DznpOdpovedTypeVratDzNpDleCislaRozhodnutiOdpoved {
        
        /// <summary>
        /// Repeated DzNpDleCislaRozhodnuti elements with no wrapper element, one per array entry.
        /// </summary>
        private DznpOdpovedTypeVratDzNpDleCislaRozhodnutiOdpovedDzNpDleCislaRozhodnuti[] dzNpDleCislaRozhodnutiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DzNpDleCislaRozhodnuti")]
        public DznpOdpovedTypeVratDzNpDleCislaRozhodnutiOdpovedDzNpDleCislaRozhodnuti[] DzNpDleCislaRozhodnuti {
            get {
                return this.dzNpDleCislaRozhodnutiField;
            }
            set {
                this.dzNpDleCislaRozhodnutiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.cssz.cz/nem/DZNP/2025")]
    public partial class DznpOdpovedTypeVratDzNpDleCislaRozhodnutiOdpovedDzNpDleCislaRozhodnuti {
        
        /// <summary>
        /// The decision number this entry answers. It has the same name as the request's
        /// CisloRozhodnuti list, so entries can be paired with the numbers sent.
        /// </summary>
        private string cisloRozhodnutiField;
        
        /// <summary>
        /// The status belongs to this single entry, so entries in one answer each carry their own.
        /// </summary>
        private StatusType statusField;
        
        /// <summary>
        /// The same payload type as in the period answer, so code that lists the returned records
        /// can handle both query answers alike.
        /// </summary>
        private OdpovedDataType odpovedDataField;
        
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
        public StatusType Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public OdpovedDataType OdpovedData {
            get {
                return this.odpovedDataField;
            }
            set {
                this.odpovedDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.cssz.cz/nem/DZNP/2025")]
    public partial class DznpOdpovedTypeVratDzNpZaObdobiOdpoved {
        
        /// <summary>
        /// The date range of the changes covered by this answer, as a pair of xs:date values.
        /// </summary>
        private ObdobiZmenType obdobiZmenField;
        
        /// <summary>
        /// Shares the OdpovedDataType payload with the per-decision answer.
        /// </summary>
        private OdpovedDataType odpovedDataField;
        
        /// <remarks/>
        public ObdobiZmenType ObdobiZmen {
            get {
                return this.obdobiZmenField;
            }
            set {
                this.obdobiZmenField = value;
            }
        }
        
        /// <remarks/>
        public OdpovedDataType OdpovedData {
            get {
                return this.odpovedDataField;
            }
            set {
                this.odpovedDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.cssz.cz/nem/DZNP/2025")]
    public partial class DznpOdpovedTypeZrusVraceniZmenOdpoved {
    }
}
