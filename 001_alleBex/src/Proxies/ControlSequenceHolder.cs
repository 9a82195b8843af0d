using System.Collections.Generic;
using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlSequenceHolder
    {
        // Stands where the code passes no list of controls (the root and all its descendants are
        // searched instead); it is never assigned.
        internal static readonly IEnumerable<Control> Value;
    }
}
