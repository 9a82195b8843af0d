// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
// The files name the namespace Autodesk.Revit.UI.Macros in a using directive and use nothing in
// it; a namespace exists only through a type, so it holds one non-public marker type and nothing an
// add-in could call.
namespace Autodesk.Revit.UI.Macros
{
    internal static class NamespaceMarker
    {
    }
}
