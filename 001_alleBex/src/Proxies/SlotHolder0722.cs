/*
 * Returns the name string RevitNameResources.TextTreatmentName1 each time it is called.
 */
namespace alleBex
{
    internal static class SlotHolder0722
    {
        internal static string Get() => RevitNameResources.TextTreatmentName1;
    }
}
