/*
 * Holds one string, VS, which XmlSerializer writes and reads as a child element of whatever
 * element holds a ZamestnavatelType.
 */
namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public partial class ZamestnavatelType {
        
        /// <summary>
        /// Starts null, and the serializer leaves a null string out of the output.
        /// </summary>
        private string vSField;
        
        /// <remarks/>
        public string VS {
            get {
                return this.vSField;
            }
            set {
                this.vSField = value;
            }
        }
    }
}
