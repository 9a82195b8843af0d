// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    public enum ConnectorType
    {
        End = 1,
        Curve = 2,
        Logical = 8,
    }

    public enum ConnectorProfileType
    {
        Invalid = -1,
        Round = 0,
        Rectangular = 1,
        Oval = 2,
    }

    public enum Domain
    {
        Undefined = 0,
        DomainHvac = 1,
        DomainElectrical = 2,
        DomainPiping = 3,
        DomainCableTrayConduit = 4,
    }

    /// <summary>The domain a fabrication part's connectors belong to.</summary>
    public enum ConnectorDomainType
    {
        Undefined = 0,
    }

    public enum PartType
    {
        Undefined = 0,
    }
}
