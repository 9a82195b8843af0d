/*
 * Reads a Parameter as a double through AsDouble; Call, Invoke and AsDouble are three identical
 * wrappers. Revit returns the number in its internal units, for example feet for lengths.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder047
    {
        internal static double Call(Parameter parameter) => parameter.AsDouble();

        internal static double Invoke(Parameter parameter) => parameter.AsDouble();

        internal static double AsDouble(Parameter parameter) => parameter.AsDouble();
    }
}
