/*
 * Extension methods that read a width or height from a Revit family instance by trying two
 * parameter lookups in turn and returning the matched parameter's value as a double. If neither
 * lookup succeeds, a fixed default read from resource data is returned. Both methods try the same
 * first name and differ only in the fallback name, scopes and default.
 */
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex;

namespace alleBex
{
    static class FamilyInstanceExtensions
    {
        // Larghezza
        public static double GetWidth(this FamilyInstance element)
        {
            // Parametro della larghezza
            Parameter parameter;
            if (!RevitExtensions2.TryGetParameter(element, StringResource.ReadString(21703), out parameter, (ParameterScope)ResourceData.ReadInt32(3092)) &&
                !RevitExtensions2.TryGetParameter(element, StringResource.ReadString(20723), out parameter, (ParameterScope)ResourceData.ReadInt32(3096)))
            {
                return ResourceData.ReadDouble(3100);
            }

            // Reached when either lookup succeeds, so the first lookup's parameter wins whenever
            // it is present.
            return parameter.AsDouble();
        }

        // Altezza
        public static double GetHeight(this FamilyInstance element)
        {
            // Parametro dell'altezza
            Parameter parameter;
            if (!RevitExtensions2.TryGetParameter(element, StringResource.ReadString(21703), out parameter, (ParameterScope)ResourceData.ReadInt32(3108)) &&
                !RevitExtensions2.TryGetParameter(element, StringResource.ReadString(20748), out parameter, (ParameterScope)ResourceData.ReadInt32(3112)))
            {
                return ResourceData.ReadDouble(3116);
            }

            return parameter.AsDouble();
        }
    }
}
