/*
 * Holds a static Control field that nothing in this class sets, so it stays null.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class ControlSlot
    {
        internal static readonly Control CachedControl;
    }
}
