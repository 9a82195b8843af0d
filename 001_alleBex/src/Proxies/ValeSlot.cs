/*
 * Returns the AnnotationSettingsDisplayName string from the project resources.
 */
namespace alleBex
{
    internal static class ValeSlot
    {
        internal static string Invoke() => Properties.Resources.AnnotationSettingsDisplayName;
    }
}
