/*
 * Implements all six worker contracts with replies taken straight from the arguments, so
 * ContractTests can see exactly what crossed the wire. Session actions put their SessionList into
 * Reply.Failed, StartRecording mirrors its flag, and ExecuteCommands builds each answer through
 * GetServiceDetails. Reboot always fails with a typed Fault, and most other methods return a new
 * object with nothing set. No state is kept between calls.
 */
using Obrotro.Cds.Protocol.Cbp;
using System.ServiceModel;

namespace Obrotro.Cds.Protocol.Worker.Tests
{
    /// <summary>
    /// The service side of the tests: implements every contract and makes each reply from its request.
    /// </summary>
    public class WorkerService : ISessionManager, ILaunch, IQueryAgent, IConfiguration, IDynamicDataQuery, IServiceDetailsManager
    {
        /// <summary>
        /// Every session sent is reported as failed, so sessions s1 and s2 give Failed s1 and s2.
        /// </summary>
        public Reply Disconnect(SessionList sessions) => new Reply { Failed = sessions };

        public Reply LogOff(SessionList sessions) => new Reply { Failed = sessions };

        /// <summary>
        /// The Message argument is not read; only the sessions shape the reply.
        /// </summary>
        public Reply SendMessage(SessionList sessions, Message message) => new Reply { Failed = sessions };

        public RebootReply Reboot(RebootRequest request)
        {
            // The string becomes the fault reason the client reads from
            // FaultException<Fault>.Reason, and no RebootReply is ever built.
            throw new FaultException<Fault>(new Fault(), "reboot refused");
        }

        public SynchronousMessageResponseList ExecuteCommands(string serviceName, SynchronousMessageList messages)
        {
            SynchronousMessageResponseList responses = new SynchronousMessageResponseList();
            // Empty input gives an empty list; for service Audio with messages a and b, the result
            // is Audio:a then Audio:b.
            foreach (string message in messages)
                responses.Add(GetServiceDetails(serviceName, message));
            return responses;
        }

        public ReRegisterNowReply ReRegisterNow(ReRegisterNowRequest request) => new ReRegisterNowReply();

        /// <summary>
        /// RecordingStatus comes only from notifyUser; the sessions are not looked at.
        /// </summary>
        public Reply StartRecording(SessionList sessions, bool notifyUser) => new Reply { RecordingStatus = notifyUser };

        public Reply StopRecording(SessionList sessions) => new Reply();

        public Reply GetRecordingStatus(SessionList sessions) => new Reply();

        public PrepareReply PrepareSession(PrepareRequest request) => new PrepareReply();

        public PrepareAppReply PrepareAppSession(PrepareAppRequest request) => new PrepareAppReply();

        public CancelLaunchReply CancelLaunch(CancelLaunchRequest request) => new CancelLaunchReply();

        public RendezvousReply PrepareRendezvousSession(RendezvousRequest request) => new RendezvousReply();

        public QueryAllSessionsReply QueryAllSessions(QueryAllSessionsRequest request) => new QueryAllSessionsReply();

        public QueryAllSessionsReply2 QueryAllSessions2(QueryAllSessionsRequest request) => new QueryAllSessionsReply2();

        public QueryUsersReply QueryUsers(QueryUsersRequest request) => new QueryUsersReply();

        public QueryAllFtasReply QueryAllFtas(QueryAllFtasRequest request) => new QueryAllFtasReply();

        public QueryAllStartMenuShortcutsReply QueryAllStartMenuShortcuts(QueryAllStartMenuShortcutsRequest request) => new QueryAllStartMenuShortcutsReply();

        public QueryStartMenuShortcutIconReply QueryStartMenuShortcutIcon(QueryStartMenuShortcutIconRequest request) => new QueryStartMenuShortcutIconReply();

        public void Test()
        {
        }

        public SetResult Set(SetRequest request) => new SetResult();

        public GetReply Get(GetRequest request) => new GetReply();

        /// <summary>
        /// Joins name and request with a colon without parsing either, so Audio with {"level":3}
        /// gives Audio:{"level":3}.
        /// </summary>
        public string GetServiceDetails(string serviceName, string requestJson) => serviceName + ":" + requestJson;
    }
}
