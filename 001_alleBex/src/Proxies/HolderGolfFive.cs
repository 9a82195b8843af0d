/*
 * Returns the Properties.Resources.RotatePickPrompt string without any change.
 */
namespace alleBex
{
    internal static class HolderGolfFive
    {
        internal static string Call() => Properties.Resources.RotatePickPrompt;
    }
}
