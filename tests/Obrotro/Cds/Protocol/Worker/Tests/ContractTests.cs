/*
 * Checks that every worker contract works end to end over real net.tcp channels, not by calling
 * WorkerService directly. xUnit builds a new instance for each test, so each test gets a freshly
 * opened host in the constructor and Dispose tears it down. Client<T> finds the endpoint by
 * contract type and records its factory so Dispose can close it before the host. Each test then
 * asserts that the values WorkerService derives from its arguments, or its typed fault, arrive
 * unchanged at the client.
 */
using Obrotro.Cds.Protocol.Cbp;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Xunit;

namespace Obrotro.Cds.Protocol.Worker.Tests
{
    /// <summary>
    /// Hosts WorkerService with one net.tcp endpoint a contract, each on its own loopback port, and
    /// calls it as a client does.
    /// </summary>
    public class ContractTests : IDisposable
    {
        /// <summary>
        /// One host serves all six contracts; the service type is given, so WCF creates
        /// WorkerService instances itself.
        /// </summary>
        private readonly ServiceHost host = new ServiceHost(typeof(WorkerService));
        /// <summary>
        /// Maps each contract type to its endpoint address; Client&lt;T&gt; reads it, so T must be
        /// one of the contracts registered below.
        /// </summary>
        private readonly Dictionary<Type, Uri> addresses = new Dictionary<Type, Uri>();
        /// <summary>
        /// Every factory Client&lt;T&gt; makes, kept so Dispose can close them all.
        /// </summary>
        private readonly List<ChannelFactory> factories = new List<ChannelFactory>();

        public ContractTests()
        {
            foreach (Type contract in new[] { typeof(ISessionManager), typeof(ILaunch), typeof(IQueryAgent),
                                              typeof(IConfiguration), typeof(IDynamicDataQuery), typeof(IServiceDetailsManager) })
            {
                // Port 0 makes the OS choose a free loopback port for this contract.
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                // The chosen port is read back and the path is the contract's Name, so each
                // endpoint has a distinct address.
                addresses[contract] = new Uri("net.tcp://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/" + contract.Name);
                // The listener is stopped so the port is free again when the host opens its
                // endpoint on it.
                listener.Stop();
                host.AddServiceEndpoint(contract, new NetTcpBinding(), addresses[contract]);
            }
            // Opened only after the loop, since endpoints are added to the host's description
            // before it opens.
            host.Open();
        }

        /// <summary>
        /// Throws KeyNotFoundException if T is not one of the six registered contracts.
        /// </summary>
        private T Client<T>()
        {
            ChannelFactory<T> factory = new ChannelFactory<T>(new NetTcpBinding(), new EndpointAddress(addresses[typeof(T)]));
            factories.Add(factory);
            return factory.CreateChannel();
        }

        public void Dispose()
        {
            // Factories are closed first so client channels end before the service host goes away.
            factories.ForEach(factory => factory.Close());
            host.Close();
        }

        [Fact]
        public void SessionManagerAnswersBulkActionsAndCommands()
        {
            ISessionManager client = Client<ISessionManager>();
            // Disconnect echoes its sessions into Failed, so both keys s1 and s2 come back.
            Assert.Equal(new[] { "s1", "s2" }, client.Disconnect(new SessionList { "s1", "s2" }).Failed);
            // StartRecording reports notifyUser as RecordingStatus, so passing true must read back
            // true.
            Assert.True(client.StartRecording(new SessionList { "s1" }, true).RecordingStatus);
            // Each message is prefixed with the service name and a colon, in order: a becomes
            // Audio:a.
            Assert.Equal(new[] { "Audio:a", "Audio:b" }, client.ExecuteCommands("Audio", new SynchronousMessageList { "a", "b" }));
        }

        [Fact]
        public void LaunchPreparesAndCancels()
        {
            ILaunch client = Client<ILaunch>();
            // Memberless contracts still deserialize to non-null objects on the client.
            Assert.NotNull(client.PrepareSession(new PrepareRequest()));
            Assert.NotNull(client.CancelLaunch(new CancelLaunchRequest()));
        }

        [Fact]
        public void QueryAgentAnswersSessionsAndTest()
        {
            IQueryAgent client = Client<IQueryAgent>();
            Assert.NotNull(client.QueryAllSessions2(new QueryAllSessionsRequest()));
            // Test returns nothing; completing without an exception is the whole check.
            client.Test();
        }

        [Fact]
        public void ConfigurationSets()
        {
            Assert.NotNull(Client<IConfiguration>().Set(new SetRequest()));
        }

        [Fact]
        public void DynamicDataQueryGets()
        {
            Assert.NotNull(Client<IDynamicDataQuery>().Get(new GetRequest()));
        }

        [Fact]
        public void ServiceDetailsComeFromNameAndRequest()
        {
            // The reply is the service name, a colon and the JSON text exactly as sent.
            Assert.Equal("Audio:{\"level\":3}", Client<IServiceDetailsManager>().GetServiceDetails("Audio", "{\"level\":3}"));
        }

        [Fact]
        public void ServiceFaultReachesClientAsTypedFault()
        {
            // The service throws FaultException<Fault>, and the client must see the same typed
            // fault with the reason text intact.
            FaultException<Fault> fault = Assert.Throws<FaultException<Fault>>(() => Client<ISessionManager>().Reboot(new RebootRequest()));
            Assert.Equal("reboot refused", fault.Reason.ToString());
        }
    }
}
