using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder047
    {
        internal static double Call(Parameter parameter) => parameter.AsDouble();

        internal static double Invoke(Parameter parameter) => parameter.AsDouble();

        internal static double eca1be15dda8420c2373091f2099d2567d0(Parameter parameter) => parameter.AsDouble();
    }
}
