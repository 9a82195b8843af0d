/*
 * Returns the Name of an event builder.
 */
namespace alleBex
{
    internal static class StaticHolder1022
    {
        internal static string Invoke(EventBuilder builder) => builder.Name;
    }
}
