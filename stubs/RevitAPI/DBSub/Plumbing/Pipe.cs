// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB.Plumbing
{
    public class Pipe : MEPCurve
    {
    }

    public class FlexPipe : MEPCurve
    {
    }

    public class FlexPipeType : MEPCurveType
    {
        public PreferredJunctionType PreferredJunctionType { get; set; }
    }

    public enum PipeSystemType
    {
        UndefinedSystemType = 0,
    }
}
