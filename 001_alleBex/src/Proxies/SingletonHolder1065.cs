/*
 * Makes Revit display the active work plane in the given view.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1065
    {
        internal static void Call(View view) => view.ShowActiveWorkPlane();
    }
}
