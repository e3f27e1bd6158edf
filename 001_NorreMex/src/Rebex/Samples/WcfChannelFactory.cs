/*
 * Builds request channels for WcfBinding. The constructor claims the message encoding element from
 * the binding parameters and turns it into a single encoder factory. Every channel that
 * OnCreateChannel creates then shares that factory and the binding. Only synchronous opening
 * works; the asynchronous variants throw NotSupportedException.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.ServiceModel.Channels;


namespace Rebex.Samples
{
	class WcfChannelFactory : ChannelFactoryBase<IRequestChannel>
	{

		private readonly MessageEncoderFactory _encoderFactory;
		private readonly WcfBinding _binding;

		public WcfChannelFactory(WcfBinding binding, BindingContext context)
			: base(context.Binding)
		{

			this._binding = binding;
			// Remove returns the element and also takes it out of the parameters, which marks the
			// encoding as consumed here.
			MessageEncodingBindingElement encodingElement = context.BindingParameters.Remove<MessageEncodingBindingElement>();
			
			// create encoder
			this._encoderFactory = encodingElement.CreateMessageEncoderFactory();
		}

		protected override IRequestChannel OnCreateChannel(EndpointAddress address, Uri via)
		{
			return new WcfRequestChannel(
					this,
					this._binding,
					this._encoderFactory,
					address, via);
		}

		protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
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
