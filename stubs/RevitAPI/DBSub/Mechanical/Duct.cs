// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB.Mechanical
{
    public class Duct : MEPCurve
    {
    }

    public class FlexDuct : MEPCurve
    {
    }

    public class DuctType : MEPCurveType
    {
    }

    public enum DuctSystemType
    {
        UndefinedSystemType = 0,
    }
}
