using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder04910
    {
        /// <summary>
        /// Overwrites the record's start location point; the previous value is discarded.
        /// </summary>
        internal static void Invoke(AnnotationRecord record, LocationPoint start) => record.Start = start;
    }
}
