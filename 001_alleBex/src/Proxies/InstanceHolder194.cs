/*
 * Extracts the fill pattern definition from a fill pattern element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder194
    {
        internal static FillPattern Invoke(FillPatternElement pattern) => pattern.GetFillPattern();
    }
}
