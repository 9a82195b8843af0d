/*
 * Returns the resource string Properties.Resources.LocationBreakdownDisplayNameFormat, read again
 * on each call.
 */
namespace alleBex
{
    internal static class TemplateResolver
    {
        internal static string Get() => Properties.Resources.LocationBreakdownDisplayNameFormat;
    }
}
