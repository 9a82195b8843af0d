/*
 * Reads either the view a command was run from or a builder's title block family.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class DocumentAccessor
    {
        /// <summary>
        /// The command's active view comes back typed as Element, since View derives from it.
        /// </summary>
        internal static Element Invoke(ExternalCommandData commandData) => commandData.View;

        internal static Family Invoke(AnnotationBuilderBase builder) => builder.TitleBlockFamily;
    }
}
