/*
 * Empty internal sealed attribute type with no members or usage restrictions.
 */
namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
