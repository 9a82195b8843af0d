// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Filters the elements of a document (or of a view, or of given ids) by the filters applied, in order.</summary>
    public class FilteredElementCollector : IEnumerable<Element>, IDisposable
    {
        private readonly List<ElementFilter> filters = new List<ElementFilter>();
        private readonly Func<IEnumerable<Element>> source;

        public FilteredElementCollector(Document document)
        {
            Document = document;
            source = () => document.Elements;
        }

        /// <summary>The elements seen in a view: the model elements and those owned by the view, less the ones hidden in it.</summary>
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            Document = document;
            source = () =>
            {
                var view = document.GetElement(viewId) as View;
                if (view == null)
                {
                    throw new Autodesk.Revit.Exceptions.ArgumentException("The id is not that of a view.", nameof(viewId));
                }

                return document.Elements.Where(e => !(e is ElementType) && (e.OwnerViewId == ElementId.InvalidElementId || e.OwnerViewId == viewId) && !view.IsHidden(e.Id));
            };
        }

        public FilteredElementCollector(Document document, ICollection<ElementId> elementIds)
        {
            Document = document;
            // Revit throws ArgumentException when elementIds is empty; this stub accepts an empty
            // collection and yields no elements.
            List<ElementId> ids = elementIds.ToList();
            source = () => ids.Select(document.GetElement).Where(e => e != null);
        }

        internal Document Document { get; }

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            // Revit throws ArgumentNullException for a null filter; this stub stores it, so the
            // failure only comes later, when the collector is read.
            filters.Add(filter);
            return this;
        }

        public FilteredElementCollector OfClass(Type type) => WherePasses(new ElementClassFilter(type));

        public FilteredElementCollector OfCategory(BuiltInCategory category) => WherePasses(new ElementCategoryFilter(category));

        public FilteredElementCollector OfCategoryId(ElementId categoryId) => WherePasses(new ElementCategoryFilter(categoryId));

        public FilteredElementCollector WhereElementIsElementType() => WherePasses(new ElementIsElementTypeFilter(false));

        public FilteredElementCollector WhereElementIsNotElementType() => WherePasses(new ElementIsElementTypeFilter(true));

        public FilteredElementCollector Excluding(ICollection<ElementId> idsToExclude) => WherePasses(new ExclusionFilter(idsToExclude));

        public FilteredElementCollector OwnedByView(ElementId viewId) => WherePasses(new ElementOwnerViewFilter(viewId));

        public FilteredElementCollector IntersectWith(FilteredElementCollector other)
        {
            HashSet<ElementId> ids = new HashSet<ElementId>(other.ToElementIds());
            return WherePasses(new ElementIdSetFilter(ids));
        }

        public FilteredElementCollector UnionWith(FilteredElementCollector other)
        {
            var union = new HashSet<ElementId>(ToElementIds());
            union.UnionWith(other.ToElementIds());
            filters.Clear();
            return WherePasses(new ElementIdSetFilter(union));
        }

        public IList<Element> ToElements() => Collect().ToList();

        public ICollection<ElementId> ToElementIds() => Collect().Select(e => e.Id).ToList();

        public Element FirstElement() => Collect().FirstOrDefault();

        public ElementId FirstElementId() => FirstElement()?.Id ?? ElementId.InvalidElementId;

        public int GetElementCount() => Collect().Count();

        public IEnumerator<Element> GetEnumerator() => ToElements().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }

        private IEnumerable<Element> Collect()
        {
            if (filters.Count == 0)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The collector has no filter applied.");
            }

            return source().Where(e => filters.All(f => f.PassesFilter(e))).ToList();
        }

        private sealed class ElementIdSetFilter : ElementQuickFilter
        {
            private readonly HashSet<ElementId> ids;

            public ElementIdSetFilter(HashSet<ElementId> ids)
            {
                this.ids = ids;
            }

            protected override bool Passes(Element element) => ids.Contains(element.Id);
        }
    }
}
