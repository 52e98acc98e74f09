/*
 * Module-level attribute that holds one integer Version. It can appear at most once per module and
 * is not inherited.
 */
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        public readonly int Version;

        public RefSafetyRulesAttribute(int version) => this.Version = version;
    }
}
