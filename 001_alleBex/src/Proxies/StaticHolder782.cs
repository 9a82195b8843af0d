/*
 * Creates a Revit color from red, green and blue bytes, each from 0 to 255.
 */
namespace alleBex
{
    internal static class StaticHolder782
    {
        internal static Autodesk.Revit.DB.Color Apply(byte red, byte green, byte blue) => new Autodesk.Revit.DB.Color(red, green, blue);
    }
}
