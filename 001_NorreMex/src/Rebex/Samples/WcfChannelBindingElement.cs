/*
 * Transport element that makes WCF build this binding's own channel factory, advertising https and
 * accepting only request channels.
 */
using System;

using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Rebex.Samples
{
	class WcfChannelBindingElement : TransportBindingElement
	{
		private readonly WcfBinding _owner;

		public WcfChannelBindingElement(WcfBinding owner)
		{
			this._owner = owner;
		}

		public override string Scheme
		{
			get { return "https"; }
		}

		/// <summary>
		/// The clone shares the same owner binding instead of copying it.
		/// </summary>
		public override BindingElement Clone()
		{
			return new WcfChannelBindingElement(this._owner);
		}

		public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
		{
			// Any other channel shape reports false, so WCF will not ask this element to build it.
			return typeof(TChannel) == typeof(IRequestChannel);
		}

		public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
		{
			// Mono does not hand the encoding element on in BindingParameters; WcfChannelFactory takes it from there.
			context.BindingParameters.Add(this._owner.CreateBindingElements().Find<MessageEncodingBindingElement>());
			// The cast through object compiles for any TChannel; it succeeds at runtime only when
			// the factory implements IChannelFactory<TChannel>.
			return (IChannelFactory<TChannel>)(object)new WcfChannelFactory(this._owner, context);
		}
	}
}
