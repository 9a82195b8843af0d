/*
 * Returns the Properties.Resources.AnnotationSettingsButtonText string without any change.
 */
namespace alleBex
{
    internal static class HolderF
    {
        internal static string Invoke() => Properties.Resources.AnnotationSettingsButtonText;
    }
}
