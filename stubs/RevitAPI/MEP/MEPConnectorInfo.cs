// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    /// <summary>What a family says of one of its connectors.</summary>
    public class MEPConnectorInfo
    {
        public bool IsPrimary { get; set; }

        public bool IsSecondary { get; set; }
    }
}
