/*
 * Gives the view that is active in the given Revit UI document. All four methods make the same
 * read of ActiveView, so they give the same view.
 */
namespace alleBex
{
    internal static class ColorizerElementLookup
    {
        internal static Autodesk.Revit.DB.View Apply(Autodesk.Revit.UI.UIDocument uiDocument) => uiDocument.ActiveView;

        internal static Autodesk.Revit.DB.View Call(Autodesk.Revit.UI.UIDocument uiDocument) => uiDocument.ActiveView;

        internal static Autodesk.Revit.DB.View Get(Autodesk.Revit.UI.UIDocument uiDocument) => uiDocument.ActiveView;

        internal static Autodesk.Revit.DB.View Invoke(Autodesk.Revit.UI.UIDocument uiDocument) => uiDocument.ActiveView;
    }
}
