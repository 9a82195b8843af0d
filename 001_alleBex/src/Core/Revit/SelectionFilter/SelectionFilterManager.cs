namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The settings of the selection filter pane that the user changes in its settings dialog:
    /// the folder of shared (network) filters and the hot key of the reset view command. They are
    /// kept with the pane's remembered data, and written as soon as they change.
    /// </summary>
    internal static class SelectionFilterManager
    {
        internal static string NetworkLocation
        {
            get => SelectionFilterStorage.GetRememberedData().NetworkFolder;
            set
            {
                SelectionFilterStorage.GetRememberedData().NetworkFolder = value;
                SelectionFilterStorage.SaveRememberedData();
            }
        }

        internal static string ResetViewHotKey
        {
            get => SelectionFilterStorage.GetRememberedData().ReservedHotKey;
            set
            {
                SelectionFilterStorage.GetRememberedData().ReservedHotKey = value;
                SelectionFilterStorage.SaveRememberedData();
            }
        }
    }
}
