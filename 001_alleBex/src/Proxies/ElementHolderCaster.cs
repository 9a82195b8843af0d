/*
 * Casts a row to IElementHolder<Element> with as, giving null otherwise.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementHolderCaster
    {
        internal static IElementHolder<Element> ToElementHolder(object row) => row as IElementHolder<Element>;
    }
}
