// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
// The files name the namespaces UIFramework and UIFrameworkServices (of Revit's UI framework
// assemblies) in using directives and use nothing in them; a namespace exists only through a type,
// so each holds one non-public marker type and nothing an add-in could call.
namespace UIFramework
{
    internal static class NamespaceMarker
    {
    }
}

namespace UIFrameworkServices
{
    internal static class NamespaceMarker
    {
    }
}
