// Engine namespaces that a script only imports (UnityEngine.Analytics, UnityEngine.TextCore); nothing in them is
// called. A namespace exists in a library only through a type, hence the empty class in each.
namespace UnityEngine.Analytics { public static class NamespacePlaceholder { } }
namespace UnityEngine.TextCore { public static class NamespacePlaceholder { } }
