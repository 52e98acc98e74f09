using Obrotro.Cds.Protocol.Worker;
using System;
using System.ServiceModel;

namespace Example
{
    /// <summary>
    /// Hosts this IServiceDetailsManager service on loopback and calls it through WCF with the
    /// service name and request JSON given on the command line.
    /// </summary>
    public class Program : IServiceDetailsManager
    {
        public string GetServiceDetails(string serviceName, string requestJson) => "Details of " + serviceName + " for " + requestJson;

        public static void Main(string[] args)
        {
            Uri address = new Uri("net.tcp://localhost:8731/ServiceDetails");
            ServiceHost host = new ServiceHost(typeof(Program));
            host.AddServiceEndpoint(typeof(IServiceDetailsManager), new NetTcpBinding(), address);
            host.Open();
            ChannelFactory<IServiceDetailsManager> factory = new ChannelFactory<IServiceDetailsManager>(new NetTcpBinding(), new EndpointAddress(address));
            Console.WriteLine(factory.CreateChannel().GetServiceDetails(args[0], args[1]));
            factory.Close();
            host.Close();
        }
    }
}
