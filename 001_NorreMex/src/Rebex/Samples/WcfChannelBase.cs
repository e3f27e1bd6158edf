/*
 * Provides the shared base for the custom channels. It keeps the channel manager and the encoder
 * taken from the factory. OnOpen and OnClose do nothing, so the inherited state machine opens and
 * closes synchronously. Asynchronous open and close and Abort throw NotSupportedException, so
 * callers must use Open and Close.
 */
using System;
using System.Text;

using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Rebex.Samples
{
	abstract class WcfChannelBase : ChannelBase
	{

		protected readonly MessageEncoder _encoder;
		protected readonly ChannelManagerBase _manager;

		public EndpointAddress RemoteAddress
		{
			get;
			private set;
		}



		public WcfChannelBase(ChannelManagerBase manager, MessageEncoderFactory encoderFactory, EndpointAddress address)
			: base(manager)
		{

			this._manager = manager;
			// Subclasses use this encoder to serialize outgoing messages onto the request stream.
			this._encoder = encoderFactory.Encoder;
		}

		protected override void OnAbort()
		{
			throw new NotSupportedException();
		}

		protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state)
		{
			throw new NotSupportedException();
		}

		protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
		{
			throw new NotSupportedException();
		}

		protected override void OnClose(TimeSpan timeout)
		{

		}

		protected override void OnEndClose(IAsyncResult result)
		{
			throw new NotSupportedException();
		}

		protected override void OnEndOpen(IAsyncResult result)
		{
			throw new NotSupportedException();
		}

		protected override void OnOpen(TimeSpan timeout)
		{

		}



	}
}
