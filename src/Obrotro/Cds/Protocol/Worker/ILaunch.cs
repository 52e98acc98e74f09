/*
 * WCF contract for launch calls: preparing a session, an app session or a rendezvous session, and
 * cancelling a launch, each with one request in and one reply out.
 */
using Obrotro.Cds.Protocol.Cbp;
using System.Net.Security;
using System.ServiceModel;

namespace Obrotro.Cds.Protocol.Worker
{
    /// <summary>
    /// With EncryptAndSign, WCF rejects any binding that cannot sign and encrypt these messages;
    /// SessionMode.Allowed uses a session only when the binding offers one.
    /// </summary>
    [ServiceContract(Namespace = Constants.TRINITY_NAMESPACE,
                     ProtectionLevel = ProtectionLevel.EncryptAndSign,
                     SessionMode = SessionMode.Allowed)]
    public interface ILaunch
    {
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        PrepareReply PrepareSession(PrepareRequest request);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        PrepareAppReply PrepareAppSession(PrepareAppRequest request);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        CancelLaunchReply CancelLaunch(CancelLaunchRequest request);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        RendezvousReply PrepareRendezvousSession(RendezvousRequest request);
    }
}
