/*
 * Returns the string stored under the DuctInlineDeviceTagsButtonText resource of the project.
 */
namespace alleBex
{
    internal static class SlotHolder0302
    {
        internal static string Invoke() => Properties.Resources.DuctInlineDeviceTagsButtonText;
    }
}
