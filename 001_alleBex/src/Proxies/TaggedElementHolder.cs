/*
 * Returns the first local element id the tag refers to, or null if the tag refers to none.
 */
using Autodesk.Revit.DB;
using System.Linq;

namespace alleBex
{
    internal static class TaggedElementHolder
    {
        internal static ElementId Call(IndependentTag tag) => tag.GetTaggedLocalElementIds().FirstOrDefault();
    }
}
