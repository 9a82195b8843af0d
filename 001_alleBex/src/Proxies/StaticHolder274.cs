using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class StaticHolder274
    {
        internal static Document Invoke(UIDocument uiDocument) => uiDocument.Document;

        internal static Document Call(UIDocument uiDocument) => uiDocument.Document;

        internal static Document Get(UIDocument uiDocument) => uiDocument.Document;

        internal static Document ec2d74bf3d0b90b77cdf0b75d79b761a960(UIDocument uiDocument) => uiDocument.Document;
    }
}
