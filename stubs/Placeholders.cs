// Namespace placeholders: outside packages that a game file only imports; nothing from them is called.
// A namespace exists in a library only through a type, hence the empty class in each.
namespace TigerForge { public static class NamespacePlaceholder { } }
namespace Stores { public static class NamespacePlaceholder { } }
namespace RDG { public static class NamespacePlaceholder { } }
