/*
 * Returns the FabricationRodLengthPickPromptFormat string resource, not yet formatted.
 */
namespace alleBex
{
    internal static class SingletonHolder01611
    {
        internal static string Call() => Properties.Resources.FabricationRodLengthPickPromptFormat;
    }
}
