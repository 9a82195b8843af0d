/*
 * Sets the detail level Revit uses when it extracts geometry with these options.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1158
    {
        internal static void Invoke(Options options, ViewDetailLevel detailLevel) => options.DetailLevel = detailLevel;
    }
}
