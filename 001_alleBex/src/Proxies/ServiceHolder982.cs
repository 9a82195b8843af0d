/*
 * Both methods return the same Properties.Resources.ClashElementsFoundFormat string and are
 * interchangeable.
 */
namespace alleBex
{
    internal static class ServiceHolder982
    {
        internal static string Invoke() => Properties.Resources.ClashElementsFoundFormat;

        internal static string Get() => Properties.Resources.ClashElementsFoundFormat;
    }
}
