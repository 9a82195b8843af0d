/*
 * Supplies the properties-grid button text from the project's string resources.
 */
namespace alleBex
{
    internal static class CommandLabels
    {
        internal static string GetPropertiesGridButtonText() => Properties.Resources.PropertiesGridButtonText;
    }
}
