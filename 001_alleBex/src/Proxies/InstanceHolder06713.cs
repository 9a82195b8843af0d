/*
 * Returns the CreatePackageSheetEventName string from Properties.Resources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder06713
    {
        internal static string Get() => Properties.Resources.CreatePackageSheetEventName;
    }
}
