/*
 * Maps the envelope Body element, which holds one Message.
 */
namespace NorreMex.Lanravo{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/CM/envelope")]
	public class Body {

		private Message messageField;

		/// <summary>
		/// Message is bound in its own namespace, not Body's, so an element with that name in
		/// another namespace is skipped and Message stays null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Message", Namespace="http://www.cssz.cz/XMLSchema/envelope")]
		public Message Message {
			get {
				return this.messageField;
			}
			set {
				this.messageField = value;
			}
		}
	}
}
