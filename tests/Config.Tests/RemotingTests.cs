using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Remoting;
using Xunit;

[Collection("ConfigManager")]
public class RemotingTests
{
    // Runs the helper in its own AppDomain, as a web process would: its client registrations
    // stay out of the test's domain, which hosts the server.
    public class Client : MarshalByRefObject
    {
        public int RemoteDomainCount()
        {
            TorlaNorConfigManager cm;
            TorlaNorRemotingHelper.SetUpClientRemoting(out cm);
            Assert.True(RemotingServices.IsTransparentProxy(cm));
            return cm.NoOfDomains;
        }
    }

    [Fact]
    public void HelperReachesTheServersConfigManager()
    {
        TorlaNorConfigManager cm = TorlaNorConfigManager.Instance;
        Dictionary<string, string> props = new Dictionary<string, string> { { "portName", "torlanor_server" }, { "name", "test_server" } };
        BinaryServerFormatterSinkProvider sink = new BinaryServerFormatterSinkProvider();
        sink.TypeFilterLevel = TypeFilterLevel.Full;
        IpcServerChannel server = new IpcServerChannel(props, sink);
        ChannelServices.RegisterChannel(server, false);
        AppDomain clientDomain = AppDomain.CreateDomain("client", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(TorlaNorConfigManagerWrapper), "TorlaNorConfigManagerWrapper", WellKnownObjectMode.Singleton);
            cm.AddDomain(new TorlaNorDomainXML("remote.test"));
            Client client = (Client)clientDomain.CreateInstanceAndUnwrap(typeof(Client).Assembly.FullName, typeof(Client).FullName);
            Assert.Equal(cm.NoOfDomains, client.RemoteDomainCount());
        }
        finally
        {
            cm.DeleteDomain("remote.test");
            AppDomain.Unload(clientDomain);
            ChannelServices.UnregisterChannel(server);
        }
    }
}
