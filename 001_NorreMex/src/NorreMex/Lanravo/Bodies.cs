/*
 * Declares XML-serializable types for two anonymous elements: a bodies root that wraps a single
 * Body child from a second namespace, and a SignatureTimeStamp that holds a date and a time. The
 * classes hold only fields and pass-through properties, so the XmlSerializer attributes alone
 * decide element names and namespaces.
 */
namespace NorreMex.Lanravo{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.government-gateway.cz/wcf/submission")]
	[System.Xml.Serialization.XmlRootAttribute("bodies", Namespace="http://www.government-gateway.cz/wcf/submission", IsNullable=false)]
	public class bodies {
		
		private Body bodyField;
		
		[System.Xml.Serialization.XmlElementAttribute("Body", Namespace="http://www.govtalk.gov.uk/CM/envelope")]
		public Body Body {
			get {
				return this.bodyField;
			}
			set {
				this.bodyField = value;
			}
		}
	}

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cssz.cz/emp/timestamp")]
	public class SignatureTimeStamp {
		
		private uint dateField;
		
		private System.DateTime timeField;
		
		public uint date {
			get {
				return this.dateField;
			}
			set {
				this.dateField = value;
			}
		}
		
		/// <summary>
		/// DataType time makes XmlSerializer read and write only the time-of-day part of this
		/// DateTime.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(DataType="time")]
		public System.DateTime time {
			get {
				return this.timeField;
			}
			set {
				this.timeField = value;
			}
		}
	}
}
