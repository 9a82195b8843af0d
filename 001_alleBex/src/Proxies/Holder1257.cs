/*
 * Returns the NothingSelectedNotice resource string from Properties.Resources to callers.
 */
namespace alleBex
{
    internal static class Holder1257
    {
        internal static string Call() => Properties.Resources.NothingSelectedNotice;
    }
}
