/*
 * Returns the text currently displayed by a Revit independent tag.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1028
    {
        internal static string Invoke(IndependentTag tag) => tag.TagText;
    }
}
