/*
 * Creates a new HashUtilityDialog with its parameterless constructor on every call.
 */
using alleBex.Core.Revit.Utilities.Forms;

namespace alleBex
{
    internal static class SelfInstanceHolder85
    {
        internal static HashUtilityDialog GetInstance() => new HashUtilityDialog();
    }
}
