/*
 * Moves an IndependentTag's head to the given XYZ position.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Latch
    {
        internal static void Invoke(IndependentTag tag, XYZ headPosition) => tag.TagHeadPosition = headPosition;
    }
}
