using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// What the selection filter pane remembers for the user between sessions.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SelectionFilterRememberedData
    {
        public SelectionFilterUserData[] UserData { get; set; } = Array.Empty<SelectionFilterUserData>();

        /// <summary>
        /// A folder of shared filters read in beside the user's own.
        /// </summary>
        public string NetworkFolder { get; set; }

        /// <summary>
        /// Key presses starting with this text are left to the host instead of running a filter.
        /// </summary>
        public string ReservedHotKey { get; set; }
    }
}
