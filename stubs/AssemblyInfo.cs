// The example host and the tests read the stand-in engine's state (components, current clip,
// animator flags) that Unity's API does not expose.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Example")]
[assembly: InternalsVisibleTo("Tests")]
