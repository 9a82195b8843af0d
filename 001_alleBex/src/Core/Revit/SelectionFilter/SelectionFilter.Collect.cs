using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.SelectionFilter
{
    public partial class SelectionFilter
    {
        /// <summary>
        /// Collects the elements this filter accepts, each wrapped with the link it came from: the
        /// document's own elements (only those of the active view when asked, and only those of the
        /// given ids when a list is given) and, unless the filter ignores links, the elements of the
        /// linked models it searches. Only elements of the given categories are taken, and only
        /// those the extra condition accepts when one is given.
        /// </summary>
        internal List<LinkedElementWrapper> Collect_Elements_WithVR(Document document, bool activeViewOnly, ICollection<ElementId> elementIds, bool includeElementTypes, Func<Element, bool> condition, IEnumerable<BuiltInCategory> categories)
        {
            HashSet<BuiltInCategory> allowedCategories = new HashSet<BuiltInCategory>(categories ?? GetBuiltInCategories());
            View view = activeViewOnly ? document.ActiveView : null;

            List<LinkedElementWrapper> entries = new List<LinkedElementWrapper>();

            IEnumerable<Element> own = Collect(document, view, includeElementTypes);
            if (elementIds != null)
            {
                HashSet<ElementId> ids = new HashSet<ElementId>(elementIds);
                own = own.Where(element => ids.Contains(element.Id));
            }
            entries.AddRange(own.Where(element => Accepts(element, allowedCategories, condition)).Select(element => new LinkedElementWrapper(element)));

            foreach (RevitLinkInstance link in GetLinkInstances(document, view))
            {
                foreach (Element element in Collect(link.GetLinkDocument(), null, includeElementTypes).Where(element => Accepts(element, allowedCategories, condition)))
                {
                    LinkedElementWrapper entry = new LinkedElementWrapper(element);
                    entry.SetLink(link);
                    entries.Add(entry);
                }
            }

            return entries;
        }

        /// <summary>
        /// The loaded links of the document (those seen in the view when one is given) whose
        /// models this filter searches: none when it ignores links, those it names when it names
        /// any, else all of them.
        /// </summary>
        internal RevitLinkInstance[] GetLinkInstances(Document document, View view)
        {
            if (IgnoreLinks || document == null)
            {
                return Array.Empty<RevitLinkInstance>();
            }

            FilteredElementCollector collector = view == null ? new FilteredElementCollector(document) : new FilteredElementCollector(document, view.Id);
            return collector.OfClass(typeof(RevitLinkInstance))
                .Cast<RevitLinkInstance>()
                .Where(link => link.GetLinkDocument() != null)
                .Where(link => LinkedModels == null || LinkedModels.Length == 0 || LinkedModels.Contains(link.GetLinkDocument().Title))
                .ToArray();
        }

        /// <summary>
        /// A filter covering no category selects nothing.
        /// </summary>
        internal bool IsEmpty => CategoryIds == null || CategoryIds.Length == 0;

        /// <summary>
        /// The filter described for a tooltip: its name, then the categories it covers, one a line.
        /// </summary>
        internal string ToSuperToolTipText()
        {
            return string.Join(Environment.NewLine, new[] { GetDisplayName() }.Concat(GetBuiltInCategories().Select(category => LabelUtils.GetLabelFor(category))));
        }

        private static IEnumerable<Element> Collect(Document document, View view, bool includeElementTypes)
        {
            FilteredElementCollector collector = view == null ? new FilteredElementCollector(document) : new FilteredElementCollector(document, view.Id);
            return includeElementTypes ? collector.ToElements() : collector.WhereElementIsNotElementType().ToElements();
        }

        private bool Accepts(Element element, HashSet<BuiltInCategory> allowedCategories, Func<Element, bool> condition)
        {
            return element.Category != null
                && allowedCategories.Contains((BuiltInCategory)element.Category.Id.Value)
                && IsMet(element)
                && (condition == null || condition(element));
        }
    }
}
