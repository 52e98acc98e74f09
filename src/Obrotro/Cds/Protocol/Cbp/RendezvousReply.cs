/*
 * Memberless data contract that WorkerService.PrepareRendezvousSession returns, named in
 * Constants.TRINITY_NAMESPACE.
 */
using Obrotro.Cds.Protocol.Worker;
using System.Runtime.Serialization;

namespace Obrotro.Cds.Protocol.Cbp
{
    [DataContract(Namespace = Constants.TRINITY_NAMESPACE)]
    public class RendezvousReply
    {
    }
}
