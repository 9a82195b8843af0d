/*
 * Returns the CreateSpoolSheetEventName string resource unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder0203
    {
        internal static string Get() => Properties.Resources.CreateSpoolSheetEventName;
    }
}
