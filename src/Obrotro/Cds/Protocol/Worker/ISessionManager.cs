/*
 * WCF contract for acting on sessions: disconnecting, logging off, sending a message, rebooting,
 * running commands for a named service, re-registering, and starting, stopping or querying
 * recording. Most operations take a SessionList and return the shared Reply, while Reboot and
 * ReRegisterNow use their own request and reply types.
 */
using Obrotro.Cds.Protocol.Cbp;
using System.Net.Security;
using System.ServiceModel;

namespace Obrotro.Cds.Protocol.Worker
{
    [ServiceContract(Namespace = Constants.TRINITY_NAMESPACE,
                     ProtectionLevel = ProtectionLevel.EncryptAndSign,
                     SessionMode = SessionMode.Allowed)]
    public interface ISessionManager
    {
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        Reply Disconnect(SessionList sessions);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        Reply LogOff(SessionList sessions);

        /// <summary>
        /// Because there are two parameters, WCF wraps the session list and the Message together in
        /// one request body.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        Reply SendMessage(SessionList sessions, Message message);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        RebootReply Reboot(RebootRequest request);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        SynchronousMessageResponseList ExecuteCommands(string serviceName, SynchronousMessageList messages);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        ReRegisterNowReply ReRegisterNow(ReRegisterNowRequest request);

        /// <summary>
        /// notifyUser is sent as a second parameter next to the session list rather than inside a
        /// request object.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        Reply StartRecording(SessionList sessions, bool notifyUser);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        Reply StopRecording(SessionList sessions);

        /// <summary>
        /// Returns the shared Reply type, which has a RecordingStatus member alongside its failure
        /// lists.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        Reply GetRecordingStatus(SessionList sessions);
    }
}
