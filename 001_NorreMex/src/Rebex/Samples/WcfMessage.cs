/*
 * Wraps a received reply so it can act as a WCF Message while keeping its raw text. The
 * constructor reads the whole stream into a string and then parses that string into an inner
 * message. Each property and the body write delegate to the inner message, and ToString returns
 * the original text for logging.
 */
using System;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.IO;

namespace Rebex.Samples
{
	class WcfMessage : Message
	{

		private readonly Message _message;
		private readonly string _content;

		public WcfMessage(MessageVersion version, Stream contentStream)
		{
			// Disposing the reader also closes contentStream, so the stream is finished once
			// construction ends.
			using (StreamReader reader = new StreamReader(contentStream))
			{
				this._content = reader.ReadToEnd();
			}

			// int.MaxValue puts no practical limit on header size during parsing.
			this._message = Message.CreateMessage(XmlReader.Create(new StringReader(this._content)), int.MaxValue, version);
		}


		public override bool IsEmpty
		{
			get { return this._message.IsEmpty; }
		}

		public override bool IsFault
		{
			get { return this._message.IsFault; }
		}


		public override MessageHeaders Headers
		{
			get { return this._message.Headers; }
		}

		public override MessageProperties Properties
		{
			get { return this._message.Properties; }
		}

		public override MessageVersion Version
		{
			get { return this._message.Version; }
		}




		protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
		{
			this._message.WriteBodyContents(writer);
		}

		public override string ToString()
		{
			return this._content;
		}

	}
}
