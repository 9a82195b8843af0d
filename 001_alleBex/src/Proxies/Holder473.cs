/*
 * Returns the UserView held in the view placement result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder473
    {
        internal static View Invoke(ViewPlacementResult result) => result.UserView;
    }
}
