/*
 * Returns the required updater label from the parameter sync resources.
 */
namespace alleBex
{
    internal static class ElementHighlighter
    {
        internal static string Call() => ParameterSyncResources.RequiredUpdaterLabel;
    }
}
