/*
 * Creates a new TextTools.CharFilter on each call.
 */
namespace alleBex
{
    internal static class Holder745
    {
        internal static TextTools.CharFilter Get() => new TextTools.CharFilter();
    }
}
