/*
 * Stores a 3D view as the IntersectionView of a sleeve builder, replacing any earlier view.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1153
    {
        internal static void Invoke(SleeveBuilder builder, View3D view) => builder.IntersectionView = view;
    }
}
