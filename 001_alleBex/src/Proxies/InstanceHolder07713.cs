/*
 * Returns the SystemTypeNotLoadedStatus string from the Core.Revit project's resources.
 */
namespace alleBex
{
    internal static class InstanceHolder07713
    {
        internal static string Call() => Core.Revit.Properties.Resources.SystemTypeNotLoadedStatus;
    }
}
