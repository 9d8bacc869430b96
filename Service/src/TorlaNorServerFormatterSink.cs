using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace Service
{
	/// <summary>
	/// The binary formatter of the service's channel. Mono's own formatter resolves a call's method
	/// by comparing the caller's type name with the type of the object at the call's URI, and cuts
	/// a name with nested generic arguments wrong (TorlaNorSettingField&lt;List&lt;ushort&gt;&gt;): such
	/// a call fails with "Cannot cast from client type". This one reads the call without its URI,
	/// so that the method is found from the type name itself, then gives the call its URI.
	/// </summary>
	public class TorlaNorServerFormatterSinkProvider : IServerChannelSinkProvider
	{
		private IServerChannelSinkProvider m_next;

		public IServerChannelSinkProvider Next
		{
			get { return m_next; }
			set { m_next = value; }
		}

		public IServerChannelSink CreateSink(IChannelReceiver channel)
		{
			return new TorlaNorServerFormatterSink(m_next.CreateSink(channel), channel);
		}

		public void GetChannelData(IChannelDataStore channelData)
		{
		}
	}

	public class TorlaNorServerFormatterSink : IServerChannelSink
	{
		private readonly IServerChannelSink m_next;
		private readonly IChannelReceiver m_receiver;
		private readonly BinaryFormatter m_serializer = new BinaryFormatter(new RemotingSurrogateSelector(), new StreamingContext(StreamingContextStates.Remoting));
		private readonly BinaryFormatter m_deserializer = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Remoting));

		public TorlaNorServerFormatterSink(IServerChannelSink next, IChannelReceiver receiver)
		{
			m_next = next;
			m_receiver = receiver;
			m_deserializer.FilterLevel = TypeFilterLevel.Full;
		}

		public IServerChannelSink NextChannelSink
		{
			get { return m_next; }
		}

		public IDictionary Properties
		{
			get { return null; }
		}

		public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream,
			out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			MethodCall call = null;
			ServerProcessing processing;
			try
			{
				call = (MethodCall)m_deserializer.Deserialize(requestStream, null);
				string url = (string)requestHeaders[CommonTransportKeys.RequestUri];
				string objectUri;
				m_receiver.Parse(url, out objectUri);
				call.Uri = objectUri ?? url;
				sinkStack.Push(this, null);
				processing = m_next.ProcessMessage(sinkStack, call, requestHeaders, null, out responseMsg, out responseHeaders, out responseStream);
			}
			catch (System.Exception e)
			{
				processing = ServerProcessing.Complete;
				responseMsg = new ReturnMessage(e, call);
				responseHeaders = null;
				responseStream = null;
			}
			if (processing == ServerProcessing.Complete)
			{
				sinkStack.Pop(this);
				responseHeaders = new TransportHeaders();
				responseStream = new MemoryStream();
				m_serializer.Serialize(responseStream, responseMsg);
				responseStream.Position = 0;
			}
			return processing;
		}

		public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
		{
		}

		public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
		{
			return null;
		}
	}
}
