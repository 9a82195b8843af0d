using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The per-user settings kept for one filter, matched to it by FilterId: its order in the
    /// dock pane, when it last ran and the hot key bound to it.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SelectionFilterUserData
    {
        public string FilterId { get; set; }

        public int Order { get; set; }

        public DateTime LastUsed { get; set; }

        public string HotKey { get; set; }
    }
}
