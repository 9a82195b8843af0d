using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder031
    {
        internal static Document Invoke(DocumentTask task) => task.TaskDocument;

        internal static Document ec2d74bf3d0b90b77cdf0b75d79b761a960(DocumentTask task) => task.TaskDocument;
    }
}
