using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// Gives each view placed on the sheets the default view template of its view type; a view
        /// whose type names no template keeps its own.
        /// </summary>
        internal static void AssignViewTemplates(Document document, IEnumerable<ViewSheet> sheets)
        {
            RevitExtensions2.Transact(document, nameof(AssignViewTemplates), () =>
            {
                foreach (ViewSheet sheet in sheets)
                {
                    foreach (ElementId viewportId in sheet.GetAllViewports())
                    {
                        Viewport viewport = document.GetElement(viewportId) as Viewport;
                        View view = viewport == null ? null : document.GetElement(viewport.ViewId) as View;
                        ViewFamilyType viewType = view == null ? null : document.GetElement(view.GetTypeId()) as ViewFamilyType;
                        if (viewType != null && viewType.DefaultTemplateId != ElementId.InvalidElementId)
                        {
                            view.ViewTemplateId = viewType.DefaultTemplateId;
                        }
                    }
                }
            });
        }
    }
}
