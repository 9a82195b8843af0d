using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderBramble
    {
        internal static ElementId Invoke(Reference reference) => reference.ElementId;

        internal static ElementId ec2d74bf3d0b90b77cdf0b75d79b761a960(Reference reference) => reference.ElementId;
    }
}
