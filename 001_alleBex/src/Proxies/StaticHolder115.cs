/*
 * Returns the FabricationRodLengthButtonText string from the project's resources, without
 * formatting.
 */
namespace alleBex
{
    internal static class StaticHolder115
    {
        internal static string Call() => Properties.Resources.FabricationRodLengthButtonText;
    }
}
