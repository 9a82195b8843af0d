// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    public class PointCloudInstance : Instance
    {
    }
}
