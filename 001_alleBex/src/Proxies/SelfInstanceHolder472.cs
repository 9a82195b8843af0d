/*
 * Invoke and Call both set the View of Revit geometry Options, so geometry is extracted as it
 * appears in that view.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder472
    {
        internal static void Invoke(Options options, View view) => options.View = view;

        internal static void Call(Options options, View view) => options.View = view;
    }
}
