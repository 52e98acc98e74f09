/*
 * WCF contract with one Set operation: a SetRequest goes in, a SetResult comes out, and failures
 * come back as a typed Fault; messages are encrypted and signed.
 */
using Obrotro.Cds.Protocol.Cbp;
using System.Net.Security;
using System.ServiceModel;

namespace Obrotro.Cds.Protocol.Worker
{
    [ServiceContract(Namespace = Constants.TRINITY_NAMESPACE,
                     ProtectionLevel = ProtectionLevel.EncryptAndSign,
                     SessionMode = SessionMode.Allowed)]
    public interface IConfiguration
    {
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        SetResult Set(SetRequest request);
    }
}
