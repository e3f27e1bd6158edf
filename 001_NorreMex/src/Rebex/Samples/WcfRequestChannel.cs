/*
 * Implements a synchronous request-reply channel over an HTTP client request. Request uses the
 * inherited encoder to write the message into a POST body, waits for the reply and wraps it in
 * WcfMessage. On an HTTP error it still returns the body if that body parses as a SOAP fault;
 * otherwise it throws a WebException that carries the flattened chain of messages.
 */
using System;

using System.ServiceModel;
using System.ServiceModel.Channels;
using Rebex.Net;
using System.IO;
using System.Net;


namespace Rebex.Samples
{
	class WcfRequestChannel : WcfChannelBase, IRequestChannel
	{
		private readonly WcfBinding _binding;
		private readonly Uri _via;

		public Uri Via
		{
			get { return this._via; }
		}



		public WcfRequestChannel(ChannelManagerBase manager, WcfBinding binding, MessageEncoderFactory encoderFactory, EndpointAddress address, Uri via)
			: base(manager, encoderFactory, address)
		{

			this._binding = binding;
			this._via = via;
		}


		public Message Request(Message message, TimeSpan timeout)
		{
			
			// The channel must be opened first; Open succeeds because OnOpen does nothing.
			this.ThrowIfDisposedOrNotOpen();
			

			// writes SOAP 1.2 message into Rebex HTTP request
			var logger = this._binding.RequestCreator.LogWriter;
			HttpRequest request = this._binding.RequestCreator.Create(_via);
			// The timeout rounds up to whole milliseconds: 1.5 ms becomes 2, and 30 s becomes
			// 30000.
			request.Timeout = (int)Math.Ceiling(timeout.TotalMilliseconds);
			string action = message.Headers.Action;
			request.Method = "POST";
			// The action is sent wrapped in double quotes, so Submit goes out as "Submit".
			request.Headers.Add("SOAPAction", "\"" + action + "\"");
			request.Headers.Add("Content-Type", "application/soap+xml; charset=utf-8");
			request.Headers.Add("Connection", "Keep-Alive");
			request.Headers.Add("Expect", "100-continue");

			Message response;


			// The body must be fully written and the stream closed before GetResponse asks for the
			// reply.
			using (Stream writeStream = request.GetRequestStream())
			{
				this._encoder.WriteMessage(message, writeStream);
			}



			try
			{
				// wait for response

				

				using (Stream readStream = request.GetResponse().GetResponseStream())
				{
					
					response = new WcfMessage(this._binding.MessageVersion, readStream);
					
				}
			}
			catch (WebException ex)
			{
				if (ex.Response == null)
					throw new WebException(GetExceptionMessage(ex), ex);

				Stream secondaryReadStream = null;
				try
				{
					secondaryReadStream = ex.Response.GetResponseStream();
					response = new WcfMessage(_binding.MessageVersion, secondaryReadStream);
				}
				catch
				{
					// A body that cannot be read or parsed is treated the same as having no body.
					response = null;
				}
				finally
				{
					if (secondaryReadStream != null)
						secondaryReadStream.Close();
				}

				// finally check whether we have some error response or not
				if (response == null || response.IsEmpty || !response.IsFault)
				{
					// Only a non-empty fault body becomes the reply, so the caller sees the
					// service's fault instead of the HTTP error.
					throw new WebException(GetExceptionMessage(ex), ex);
				}

			}

			// Logs the raw reply text from WcfMessage.ToString at debug level, for both normal and
			// fault replies.
			if (logger != null) logger.Write(LogLevel.Debug, null, 0, "SOAP", response.ToString());

			return response;


		}

		/// <summary>
		/// Joins each inner exception's message with " --&gt; " and skips any message the text
		/// already ends with. For example, outer A, inner B and innermost B give A --&gt; B.
		/// </summary>
		private static string GetExceptionMessage(Exception ex)
		{
			string description = ex.Message;

			ex = ex.InnerException;
			while (ex != null)
			{
				if (!description.EndsWith(ex.Message))
					description = description + " --> " + ex.Message;

				ex = ex.InnerException;
			}

			return description;
		}



		public Message Request(Message message)
		{
			return this.Request(message, this.DefaultReceiveTimeout);
		}

		public IAsyncResult BeginRequest(Message message, TimeSpan timeout, AsyncCallback callback, object state)
		{
			throw new NotSupportedException();
		}

		public IAsyncResult BeginRequest(Message message, AsyncCallback callback, object state)
		{
			throw new NotSupportedException();
		}

		public Message EndRequest(IAsyncResult result)
		{
			throw new NotSupportedException();
		}


	}
}
