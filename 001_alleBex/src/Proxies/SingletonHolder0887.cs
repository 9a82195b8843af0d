/*
 * Reads the FamilyTypeNotFoundFormat string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder0887
    {
        internal static string Get() => Properties.Resources.FamilyTypeNotFoundFormat;
    }
}
