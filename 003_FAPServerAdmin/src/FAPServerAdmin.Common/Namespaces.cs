// namespaces that the modules name in using lines only; a type keeps each in the assembly
namespace FAPServerAdmin.Common.Dialogs { internal static class NamespaceMarker { } }
namespace FAPServerAdmin.Common.Utilities { internal static class NamespaceMarker { } }
