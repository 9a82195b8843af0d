/*
 * Returns the exception stored on a progress tracker dialog.
 */
using System;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    internal static class SingletonHolder0885
    {
        internal static Exception Call(ProgressTrackerDialog dialog) => dialog.Error;
    }
}
