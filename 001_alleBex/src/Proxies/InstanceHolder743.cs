/*
 * Creates progress tracker dialogs through three factories with identical bodies. Each call makes
 * a new dialog; none is shared between calls.
 */
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    internal static class InstanceHolder743
    {
        internal static ProgressTrackerDialog Call() => new ProgressTrackerDialog();

        internal static ProgressTrackerDialog Get() => new ProgressTrackerDialog();

        internal static ProgressTrackerDialog Invoke() => new ProgressTrackerDialog();
    }
}
