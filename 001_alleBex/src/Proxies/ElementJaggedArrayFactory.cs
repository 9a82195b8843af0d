/*
 * Creates the outer level of a jagged element array; each inner array starts null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementJaggedArrayFactory
    {
        internal static Element[][] CreateArray(int length) => new Element[length][];
    }
}
