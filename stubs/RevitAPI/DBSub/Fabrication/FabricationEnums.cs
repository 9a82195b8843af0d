// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB.Fabrication
{
    public enum FabricationAncillaryType
    {
        Undefined = 0,
    }

    public enum FabricationAncillaryUsageType
    {
        Undefined = 0,
    }

    public enum FabricationPartCompareType
    {
        Unknown = 0,
        ParameterValue = 1,
    }

    public enum FabricationCustomDataType
    {
        Integer = 0,
        Real = 1,
        Text = 2,
    }
}
