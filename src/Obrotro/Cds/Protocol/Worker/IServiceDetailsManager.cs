/*
 * WCF contract with one operation that takes a service name and a request string and returns a
 * string, so the payload's structure is not described by the contract itself.
 */
using Obrotro.Cds.Protocol.Cbp;
using System.Net.Security;
using System.ServiceModel;

namespace Obrotro.Cds.Protocol.Worker
{
    [ServiceContract(Namespace = Constants.TRINITY_NAMESPACE,
                     ProtectionLevel = ProtectionLevel.EncryptAndSign,
                     SessionMode = SessionMode.Allowed)]
    public interface IServiceDetailsManager
    {
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]

        string GetServiceDetails(string serviceName, string requestJson);
    }
}
