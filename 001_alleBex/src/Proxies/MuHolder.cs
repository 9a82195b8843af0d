/*
 * Returns the TextTreatmentName2 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class MuHolder
    {
        internal static string Get() => RevitNameResources.TextTreatmentName2;
    }
}
