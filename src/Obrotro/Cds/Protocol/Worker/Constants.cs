/*
 * XML namespace shared by the service contracts, faults and Reply.
 */
namespace Obrotro.Cds.Protocol.Worker
{
    internal static class Constants
    {
        internal const string TRINITY_NAMESPACE = "http://schemas.obrotro.com/CBP";
    }
}
