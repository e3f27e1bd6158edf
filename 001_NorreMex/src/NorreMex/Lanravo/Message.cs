/*
 * Maps the envelope root element Message for XmlSerializer. Header and Body become child elements,
 * and version and eType are written as attributes on the root. No logic runs here: each property
 * only reads or writes its backing field, so XmlSerializer leaves a null Header or Body out of the
 * output.
 */
namespace NorreMex.Lanravo{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cssz.cz/XMLSchema/envelope")]
	[System.Xml.Serialization.XmlRootAttribute("Message", Namespace="http://www.cssz.cz/XMLSchema/envelope", IsNullable=false)]
	public class Message {
		
		private MessageHeader headerField;
		
		private MessageBody bodyField;
		
		private decimal versionField;
		
		private string eTypeField;

		public MessageHeader Header {
			get {
				return this.headerField;
			}
			set {
				this.headerField = value;
			}
		}

		public MessageBody Body {
			get {
				return this.bodyField;
			}
			set {
				this.bodyField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public decimal version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string eType {
			get {
				return this.eTypeField;
			}
			set {
				this.eTypeField = value;
			}
		}
	}
}
