// A stand-in for the InsPlot2D chart library (outside code that can't be had here).
//
// clsGraphLib has `using SSCENTER2000;` and `using S2000;` but calls nothing from them. A using
// directive only compiles when the namespace exists in a referenced assembly, and a namespace
// only exists there through a type declared in it, so each namespace holds one empty type.
// An internal type is enough for that (checked: clsGraphLib compiles against it).

namespace SSCENTER2000 {
    internal static class NamespaceMarker { }
}

namespace S2000 {
    internal static class NamespaceMarker { }
}
