// a namespace that the admin module names in using lines only; a type keeps it in the assembly
namespace FAPLibrarian.Utilities
{
    /// <summary>
    /// Empty and internal; removing it leaves the namespace undefined and breaks those using lines.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
