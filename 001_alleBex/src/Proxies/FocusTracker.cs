/*
 * Reads the add-in id that the controlled application reports as currently active.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class FocusTracker
    {
        internal static AddInId GetAddInId() => ApplicationBase.ControlledApplication.ActiveAddInId;
    }
}
