// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1,
        BASEPOINT_ANGLETON_PARAM = -1000001,
        ELEM_FAMILY_PARAM = -1000002,
        FABRICATION_PART_INS_THK = -1000003,
        FABRICATION_PART_VIEW_PARAM = -1000004,
        FAMILY_CONTENT_PART_TYPE = -1000005,
        RBS_CONDUIT_DIAMETER_PARAM = -1000006,
        RBS_CURVETYPE_DEFAULT_TEE_PARAM = -1000007,
        RBS_PIPE_DIAMETER_PARAM = -1000008,
    }
}
