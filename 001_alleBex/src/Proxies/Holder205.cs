/*
 * Returns the NoLevelsMessage text from the project's string resources.
 */
namespace alleBex
{
    internal static class Holder205
    {
        internal static string Call() => Properties.Resources.NoLevelsMessage;
    }
}
