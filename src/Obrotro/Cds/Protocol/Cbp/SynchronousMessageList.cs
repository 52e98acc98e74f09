/*
 * String list collection contract given to ExecuteCommands, which answers each entry once, keeping
 * input order.
 */
using Obrotro.Cds.Protocol.Worker;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrotro.Cds.Protocol.Cbp
{
    [CollectionDataContract(Namespace = Constants.TRINITY_NAMESPACE)]
    public class SynchronousMessageList : List<string>
    {
    }
}
