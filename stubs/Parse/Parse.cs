// A plain stand-in for the Parse client's namespace, which the game's scripts import and call
// nothing from. A namespace only exists in a library through a type, hence the empty class.
namespace Parse
{
    internal static class ParseNamespace
    {
    }
}
