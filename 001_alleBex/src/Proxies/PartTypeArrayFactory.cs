/*
 * Allocates a PartType array whose entries all hold the enum's zero value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartTypeArrayFactory
    {
        internal static PartType[] NewArray(int length) => new PartType[length];
    }
}
