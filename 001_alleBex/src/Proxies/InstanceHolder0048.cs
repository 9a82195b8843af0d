/*
 * Reads the UserView that a ViewPlacementResult carries.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0048
    {
        internal static View Invoke(ViewPlacementResult result) => result.UserView;
    }
}
