/*
 * Returns a transformed copy of a solid, made with SolidUtils.CreateTransformed.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder09311
    {
        internal static Solid Call(Solid solid, Transform transform) => SolidUtils.CreateTransformed(solid, transform);
    }
}
