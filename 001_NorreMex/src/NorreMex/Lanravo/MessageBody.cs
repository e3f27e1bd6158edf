/*
 * Maps the inner parts of the message envelope that the serializer reads from a gateway answer.
 * MessageBody holds two optional parts. ProcessingResult has a Details list of Item entries and an
 * Error, and ProcessingResponse has a Data element that carries a text payload. No class here
 * parses, decodes or checks values, so every attribute and text stays a raw string, and any part
 * may be null when its element is absent. MessageHeader has no members, so any content of its
 * element is dropped on read.
 */
namespace NorreMex.Lanravo{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cssz.cz/XMLSchema/envelope")]
	public class MessageHeader {
	}

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cssz.cz/XMLSchema/envelope")]
	public class MessageBody {

		private MessageBodyProcessingResult processingResultField;

		private MessageBodyProcessingResponse processingResponseField;

		/// <summary>
		/// Null when the answer has no ProcessingResult element; ProcessingResult and
		/// ProcessingResponse can each be present or absent independently.
		/// </summary>
		public MessageBodyProcessingResult ProcessingResult {
			get {
				return this.processingResultField;
			}
			set {
				this.processingResultField = value;
			}
		}

		public MessageBodyProcessingResponse ProcessingResponse {
			get {
				return this.processingResponseField;
			}
			set {
				this.processingResponseField = value;
			}
		}
	}

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cssz.cz/XMLSchema/envelope")]
	public class MessageBodyProcessingResult {

		private MessageBodyProcessingResultItem[] detailsField;

		private MessageBodyProcessingResultError errorField;

		private string typeField;

		/// <summary>
		/// Serialized as a Details wrapper holding repeated Item elements. Because IsNullable is
		/// false, a null array entry is skipped rather than written as nil.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Item", IsNullable=false)]
		public MessageBodyProcessingResultItem[] Details {
			get {
				return this.detailsField;
			}
			set {
				this.detailsField = value;
			}
		}

		public MessageBodyProcessingResultError Error {
			get {
				return this.errorField;
			}
			set {
				this.errorField = value;
			}
		}

		/// <summary>
		/// The property name is also the attribute name, so renaming it changes which XML attribute
		/// is read.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
	}

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cssz.cz/XMLSchema/envelope")]
	public class MessageBodyProcessingResultItem {

		private string sqnrField;

		private string statusField;

		private string valueField;

		/// <summary>
		/// sqnr and status come from attributes of Item, while Value takes the element's text, so
		/// one Item yields three strings.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string sqnr {
			get {
				return this.sqnrField;
			}
			set {
				this.sqnrField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string status {
			get {
				return this.statusField;
			}
			set {
				this.statusField = value;
			}
		}

		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cssz.cz/XMLSchema/envelope")]
	public class MessageBodyProcessingResultError {

		private string raisedByField;

		private string numberField;

		private string valueField;

		/// <summary>
		/// RaisedBy and Number are attributes of the Error element. Number stays text, so parse it
		/// before any numeric comparison.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string RaisedBy {
			get {
				return this.raisedByField;
			}
			set {
				this.raisedByField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Number {
			get {
				return this.numberField;
			}
			set {
				this.numberField = value;
			}
		}

		/// <summary>
		/// XmlText puts the Error element's character content here, alongside the two attributes.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cssz.cz/XMLSchema/envelope")]
	public class MessageBodyProcessingResponse {

		private MessageBodyProcessingResponseData dataField;

		public MessageBodyProcessingResponseData Data {
			get {
				return this.dataField;
			}
			set {
				this.dataField = value;
			}
		}
	}

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cssz.cz/XMLSchema/envelope")]
	public class MessageBodyProcessingResponseData {

		private string compressionField;

		private string encryptionAlgorithmField;

		private string valueField;

		/// <summary>
		/// compression and encryptionAlgorithm hold only the attribute text; nothing in this class
		/// acts on them.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string compression {
			get {
				return this.compressionField;
			}
			set {
				this.compressionField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string encryptionAlgorithm {
			get {
				return this.encryptionAlgorithmField;
			}
			set {
				this.encryptionAlgorithmField = value;
			}
		}

		/// <summary>
		/// Holds the payload as the element's text, unchanged; this class neither decompresses nor
		/// decrypts it.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
}
