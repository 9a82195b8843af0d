/*
 * Creates an assembly detail section view through AssemblyViewUtils in the given orientation. The
 * template id and flag are passed through unchanged.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder93
    {
        /// <summary>
        /// Like other Revit model changes, this requires an open transaction.
        /// </summary>
        internal static ViewSection Invoke(Document document, ElementId assemblyInstanceId, AssemblyDetailViewOrientation orientation, ElementId viewTemplateId, bool isAssigned) => AssemblyViewUtils.CreateDetailSection(document, assemblyInstanceId, orientation, viewTemplateId, isAssigned);
    }
}
