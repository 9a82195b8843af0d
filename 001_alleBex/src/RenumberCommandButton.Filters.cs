using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;

namespace alleBex
{
    internal sealed partial class RenumberCommandButton
    {
        /// <summary>
        /// An element a connected path can start or end at: a run (duct, pipe, tray, conduit),
        /// a fabrication part or a family with connectors.
        /// </summary>
        private static bool IsSelectableElement(Element element) =>
            element is MEPCurve || element is FabricationPart || (element as FamilyInstance)?.MEPModel?.ConnectorManager != null;

        /// <summary>
        /// An assembly: the elements picked when the renumbering goes by assembly.
        /// </summary>
        private static bool IsAssemblyCategory(Element element) =>
            element?.Category != null && element.Category.Id.Value == (long)BuiltInCategory.OST_Assemblies;

        /// <summary>
        /// An element that is in no group, so it can be hidden on its own.
        /// </summary>
        private static bool IsUngroupable(Element element) =>
            element.GroupId == null || element.GroupId == ElementId.InvalidElementId;
    }
}
