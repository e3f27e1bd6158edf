/*
 * Processing-state record for XmlSerializer that pairs a state string with the time it changed and
 * an optional note. The members are written in declaration order.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1")]
    public partial class StavZpracovaniType {
        
        /// <summary>
        /// A plain string whose values are not checked here; when it is null, the element is not
        /// written.
        /// </summary>
        private string stavPodaniField;
        
        /// <summary>
        /// Unlike the date members elsewhere, this has no DataType, so it is written as xs:dateTime
        /// and keeps its time of day.
        /// </summary>
        private System.DateTime casZmenyField;
        
        /// <summary>
        /// This is optional on write, because a null note leaves the element out.
        /// </summary>
        private string poznamkaField;
        
        /// <remarks/>
        public string StavPodani {
            get {
                return this.stavPodaniField;
            }
            set {
                this.stavPodaniField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CasZmeny {
            get {
                return this.casZmenyField;
            }
            set {
                this.casZmenyField = value;
            }
        }
        
        /// <remarks/>
        public string Poznamka {
            get {
                return this.poznamkaField;
            }
            set {
                this.poznamkaField = value;
            }
        }
    }
}
