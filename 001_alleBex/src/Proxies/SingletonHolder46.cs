/*
 * Both methods set ComputeReferences on Revit geometry options; when it is true, the geometry that
 * is read carries references that dimensions can use.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder46
    {
        internal static void Invoke(Options options, bool computeReferences) => options.ComputeReferences = computeReferences;

        internal static void Call(Options options, bool computeReferences) => options.ComputeReferences = computeReferences;
    }
}
