/*
 * Allocates an array of Levels of the given length, with every slot null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LevelArrayFactory
    {
        internal static Level[] CreateArray(int length) => new Level[length];
    }
}
