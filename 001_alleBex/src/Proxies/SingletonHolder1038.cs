/*
 * Returns a mechanical fitting's part type, such as elbow, tee or transition.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1038
    {
        internal static PartType Call(MechanicalFitting fitting) => fitting.PartType;
    }
}
