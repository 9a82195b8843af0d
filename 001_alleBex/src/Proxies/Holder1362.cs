/*
 * Stores the given string as HangerPlacementCommand3's help link URL.
 */
namespace alleBex
{
    internal static class Holder1362
    {
        internal static void Invoke(string value) => HangerPlacementCommand3.HelpLinkUrl = value;
    }
}
