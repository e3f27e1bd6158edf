/*
 * Builds a custom WCF binding from a UTF-8 text message encoder followed by a custom transport
 * element. The binding also carries the HttpRequestCreator that request channels use to build HTTP
 * requests. It passes itself to the transport element, so what that element builds can later read
 * RequestCreator and MessageVersion.
 */
using System;
using System.Text;

using System.ServiceModel;
using System.ServiceModel.Channels;
using Rebex.Net;


namespace Rebex.Samples
{
	public class WcfBinding : CustomBinding
	{
		private readonly TransportBindingElement _transportElement;

		private readonly BindingElementCollection _elements;

		private HttpRequestCreator _requestCreator;

		public HttpRequestCreator RequestCreator
		{
			get { return this._requestCreator; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				this._requestCreator = value;
			}
		}

		public WcfBinding()
			: this(MessageVersion.Soap12WSAddressing10)
		{

		}

		public WcfBinding(MessageVersion version)
		{
			// transport element
			this._transportElement = new WcfChannelBindingElement(this);

			// create binding element chain
			this._elements = new BindingElementCollection();
			// The encoder must come before the transport element, because WCF requires the
			// transport to be last in the stack.
			this._elements.Add(new TextMessageEncodingBindingElement(version, Encoding.UTF8));
			this._elements.Add(this._transportElement);

			// create HTTP request factory
			this._requestCreator = new HttpRequestCreator();
		}

		public override BindingElementCollection CreateBindingElements()
		{
			return this._elements;
		}

		public override string Scheme
		{
			get { return this._transportElement.Scheme; }
		}

	}
}
