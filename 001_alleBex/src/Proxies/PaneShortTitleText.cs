/*
 * Returns the value FindElementsDockPaneRegistration.PaneIdValue each time it is called.
 */
namespace alleBex
{
    internal static class PaneShortTitleText
    {
        internal static string GetValue() => FindElementsDockPaneRegistration.PaneIdValue;
    }
}
