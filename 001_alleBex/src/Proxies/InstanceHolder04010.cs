namespace alleBex
{
    internal static class InstanceHolder04010
    {
        /// <summary>
        /// The title string is read fresh on every call; this holder keeps no copy.
        /// </summary>
        internal static string GetText() => Core.Revit.SelectionFilter.Properties.Resources.EditPowerShellScriptTitle;
    }
}
