/*
 * Returns the SelectionFilterCommandName string from Properties.Resources.
 */
namespace alleBex
{
    internal static class ServiceHolder50
    {
        internal static string Invoke() => Properties.Resources.SelectionFilterCommandName;
    }
}
