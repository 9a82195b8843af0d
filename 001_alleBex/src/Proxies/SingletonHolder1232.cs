/*
 * Returns the project resource display name for fabrication rod length.
 */
namespace alleBex
{
    internal static class SingletonHolder1232
    {
        internal static string Call() => Properties.Resources.FabricationRodLengthDisplayName;
    }
}
