/*
 * WCF contract with one Get operation that takes a GetRequest and returns a GetReply, with
 * failures carried as a typed Fault in the shared namespace.
 */
using Obrotro.Cds.Protocol.Cbp;
using System.Net.Security;
using System.ServiceModel;

namespace Obrotro.Cds.Protocol.Worker
{
    [ServiceContract(Namespace = Constants.TRINITY_NAMESPACE,
                     ProtectionLevel = ProtectionLevel.EncryptAndSign,
                     SessionMode = SessionMode.Allowed)]
    public interface IDynamicDataQuery
    {
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        GetReply Get(GetRequest request);
    }
}
