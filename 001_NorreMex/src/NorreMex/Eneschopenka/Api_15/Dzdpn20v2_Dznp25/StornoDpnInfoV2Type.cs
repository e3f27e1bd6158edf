/*
 * Notification type for XmlSerializer that adds employment and employee details to
 * NotifikaceAbstractV2Type, in the namespace given on the class.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2")]
    public partial class StornoDpnInfoV2Type : NotifikaceAbstractV2Type {
        
        /// <summary>
        /// Both members are nested objects written in declaration order. A null member leaves its
        /// element out.
        /// </summary>
        private ZamestnaniInfoType zamestnaniField;
        
        private ZamestnanecInfoSRcType zamestnanecField;
        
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
    }
}
