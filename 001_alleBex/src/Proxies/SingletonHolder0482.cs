/*
 * Returns the nominal diameter of a Revit conduit size.
 */
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class SingletonHolder0482
    {
        internal static double GetNominalDiameter(ConduitSize size) => size.NominalDiameter;
    }
}
