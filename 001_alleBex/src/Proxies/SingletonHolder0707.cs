/*
 * Reports whether a Revit view is a view template.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0707
    {
        internal static bool Invoke(View view) => view.IsTemplate;
    }
}
