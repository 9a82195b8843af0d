/*
 * Reads the static ElementTypeViewData.Template on each access, so it reflects the latest assigned
 * template type.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.SystemFamilies.Forms;

namespace alleBex
{
    internal static class TemplateElementTypeHolder
    {
        internal static ElementType Template => ElementTypeViewData.Template;
    }
}
