/*
 * WCF contract for query calls about sessions, users, FTAs, Start menu shortcuts and a shortcut's
 * icon, plus a Test call that has no payload. Every operation is request/reply and declares Fault,
 * so the service can return a typed error instead of a generic one.
 */
using Obrotro.Cds.Protocol.Cbp;
using System.Net.Security;
using System.ServiceModel;

namespace Obrotro.Cds.Protocol.Worker
{
    [ServiceContract(Namespace = Constants.TRINITY_NAMESPACE,
                     ProtectionLevel = ProtectionLevel.EncryptAndSign,
                     SessionMode = SessionMode.Allowed)]
    public interface IQueryAgent
    {
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        QueryAllSessionsReply QueryAllSessions(QueryAllSessionsRequest request);

        /// <summary>
        /// Takes the same QueryAllSessionsRequest as QueryAllSessions but returns
        /// QueryAllSessionsReply2; the separate method names keep their WCF actions distinct, so
        /// both can be offered at once.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        QueryAllSessionsReply2 QueryAllSessions2(QueryAllSessionsRequest request);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        QueryUsersReply QueryUsers(QueryUsersRequest request);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        QueryAllFtasReply QueryAllFtas(QueryAllFtasRequest request);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        QueryAllStartMenuShortcutsReply QueryAllStartMenuShortcuts(QueryAllStartMenuShortcutsRequest request);

        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        QueryStartMenuShortcutIconReply QueryStartMenuShortcutIcon(QueryStartMenuShortcutIconRequest request);        

        /// <summary>
        /// It is not marked IsOneWay, so a caller still waits for the empty reply and can receive a
        /// Fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Fault), Namespace = Constants.TRINITY_NAMESPACE)]
        void Test();
    }
}
