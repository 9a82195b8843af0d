using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0532
    {
        internal static Element Invoke(Document document, ElementId elementId) => document.GetElement(elementId);

        internal static Element Apply(Document document, ElementId elementId) => document.GetElement(elementId);

        internal static Element Call(Document document, ElementId elementId) => document.GetElement(elementId);

        internal static Element Get(Document document, ElementId elementId) => document.GetElement(elementId);

        internal static Element ec2d74bf3d0b90b77cdf0b75d79b761a960(Document document, ElementId elementId) => document.GetElement(elementId);
    }
}
