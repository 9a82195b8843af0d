/*
 * Overwrites the renumber command button's static HelpLinkUrl with the given string.
 */
namespace alleBex
{
    internal static class SingletonHolder11312
    {
        internal static void Invoke(string value) => RenumberCommandButton.HelpLinkUrl = value;
    }
}
