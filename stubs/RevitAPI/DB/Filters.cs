// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class ElementFilter : IDisposable
    {
        protected ElementFilter()
        {
        }

        protected ElementFilter(bool inverted)
        {
            Inverted = inverted;
        }

        public bool Inverted { get; }

        /// <summary>
        /// This is always true in this stub, even after Dispose; in Revit, IsValidObject becomes
        /// false once the object has been disposed.
        /// </summary>
        public bool IsValidObject => true;

        /// <summary>
        /// A null element gives false here, whereas Revit throws ArgumentNullException for a null
        /// argument.
        /// </summary>
        public bool PassesFilter(Element element) => element != null && Passes(element) != Inverted;

        public bool PassesFilter(Document document, ElementId id) => PassesFilter(document.GetElement(id));

        public void Dispose()
        {
        }

        protected abstract bool Passes(Element element);
    }

    public abstract class ElementQuickFilter : ElementFilter
    {
        protected ElementQuickFilter()
        {
        }

        protected ElementQuickFilter(bool inverted)
            : base(inverted)
        {
        }
    }

    public abstract class ElementSlowFilter : ElementFilter
    {
        protected ElementSlowFilter()
        {
        }

        protected ElementSlowFilter(bool inverted)
            : base(inverted)
        {
        }
    }

    public abstract class ElementLogicalFilter : ElementFilter
    {
        protected ElementLogicalFilter(IList<ElementFilter> filters)
        {
            Filters = filters.ToList();
        }

        internal List<ElementFilter> Filters { get; }

        public IList<ElementFilter> GetFilters() => Filters.ToList();

        public void AddFilter(ElementFilter filter) => Filters.Add(filter);
    }

    public class LogicalOrFilter : ElementLogicalFilter
    {
        public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2)
            : base(new[] { filter1, filter2 })
        {
        }

        public LogicalOrFilter(IList<ElementFilter> filters)
            : base(filters)
        {
        }

        protected override bool Passes(Element element) => Filters.Any(f => f.PassesFilter(element));
    }

    public class LogicalAndFilter : ElementLogicalFilter
    {
        public LogicalAndFilter(ElementFilter filter1, ElementFilter filter2)
            : base(new[] { filter1, filter2 })
        {
        }

        public LogicalAndFilter(IList<ElementFilter> filters)
            : base(filters)
        {
        }

        protected override bool Passes(Element element) => Filters.All(f => f.PassesFilter(element));
    }

    public class ElementCategoryFilter : ElementQuickFilter
    {
        public ElementCategoryFilter(BuiltInCategory category)
            : this(new ElementId(category), false)
        {
        }

        public ElementCategoryFilter(BuiltInCategory category, bool inverted)
            : this(new ElementId(category), inverted)
        {
        }

        public ElementCategoryFilter(ElementId categoryId)
            : this(categoryId, false)
        {
        }

        public ElementCategoryFilter(ElementId categoryId, bool inverted)
            : base(inverted)
        {
            CategoryId = categoryId;
        }

        public ElementId CategoryId { get; }

        protected override bool Passes(Element element) => element.Category != null && element.Category.Id == CategoryId;
    }

    public class ElementMulticategoryFilter : ElementQuickFilter
    {
        private readonly HashSet<ElementId> categoryIds;

        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories)
            : this(categories, false)
        {
        }

        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories, bool inverted)
            : base(inverted)
        {
            categoryIds = new HashSet<ElementId>(categories.Select(c => new ElementId(c)));
        }

        public ElementMulticategoryFilter(ICollection<ElementId> categoryIds)
            : this(categoryIds, false)
        {
        }

        public ElementMulticategoryFilter(ICollection<ElementId> categoryIds, bool inverted)
            : base(inverted)
        {
            this.categoryIds = new HashSet<ElementId>(categoryIds);
        }

        protected override bool Passes(Element element) => element.Category != null && categoryIds.Contains(element.Category.Id);
    }

    /// <summary>Passes elements of the given class or of a class derived from it.</summary>
    public class ElementClassFilter : ElementQuickFilter
    {
        public ElementClassFilter(Type type)
            : this(type, false)
        {
        }

        public ElementClassFilter(Type type, bool inverted)
            : base(inverted)
        {
            // Any type is accepted here; Revit throws ArgumentException for classes it cannot
            // filter by, such as Room.
            ElementClass = type;
        }

        public Type ElementClass { get; }

        protected override bool Passes(Element element) => ElementClass.IsInstanceOfType(element);
    }

    public class ElementIsElementTypeFilter : ElementQuickFilter
    {
        public ElementIsElementTypeFilter()
            : this(false)
        {
        }

        public ElementIsElementTypeFilter(bool inverted)
            : base(inverted)
        {
        }

        protected override bool Passes(Element element) => element is ElementType;
    }

    public class ExclusionFilter : ElementQuickFilter
    {
        private readonly HashSet<ElementId> ids;

        public ExclusionFilter(ICollection<ElementId> idsToExclude)
        {
            ids = new HashSet<ElementId>(idsToExclude);
        }

        protected override bool Passes(Element element) => !ids.Contains(element.Id);
    }

    public class ElementOwnerViewFilter : ElementQuickFilter
    {
        public ElementOwnerViewFilter(ElementId viewId)
            : this(viewId, false)
        {
        }

        public ElementOwnerViewFilter(ElementId viewId, bool inverted)
            : base(inverted)
        {
            ViewId = viewId;
        }

        public ElementId ViewId { get; }

        protected override bool Passes(Element element) => element.OwnerViewId == ViewId;
    }

    /// <summary>How an element stands in a phase: created before it, in it, demolished in it, or not there.</summary>
    public enum ElementOnPhaseStatus
    {
        None = 0,
        Past = 1,
        Existing = 2,
        Demolished = 3,
        New = 4,
        Future = 5,
        Temporary = 6,
    }

    /// <summary>
    /// Passes the elements whose status in the phase is the given one. Phases are told apart by
    /// their ids only, so an element is New in the phase it was created in and Demolished in the
    /// phase it is demolished in; elements without phases have no status.
    /// </summary>
    public class ElementPhaseStatusFilter : ElementQuickFilter
    {
        private readonly ICollection<ElementOnPhaseStatus> statuses;

        public ElementPhaseStatusFilter(ElementId phaseId, ElementOnPhaseStatus phaseStatus)
            : this(phaseId, new[] { phaseStatus }, false)
        {
        }

        public ElementPhaseStatusFilter(ElementId phaseId, ElementOnPhaseStatus phaseStatus, bool inverted)
            : this(phaseId, new[] { phaseStatus }, inverted)
        {
        }

        public ElementPhaseStatusFilter(ElementId phaseId, ICollection<ElementOnPhaseStatus> phaseStatuses, bool inverted)
            : base(inverted)
        {
            PhaseId = phaseId;
            statuses = phaseStatuses.ToList();
        }

        public ElementId PhaseId { get; }

        public ICollection<ElementOnPhaseStatus> GetPhaseStatuses() => statuses.ToList();

        protected override bool Passes(Element element) => statuses.Contains(StatusOf(element));

        private ElementOnPhaseStatus StatusOf(Element element)
        {
            if (element.CreatedPhaseId == ElementId.InvalidElementId)
            {
                return ElementOnPhaseStatus.None;
            }

            if (element.DemolishedPhaseId == PhaseId)
            {
                return ElementOnPhaseStatus.Demolished;
            }

            // Revit orders phases. An element created in a later phase is Future, one demolished
            // in an earlier phase is Past, and one created and demolished in the same phase is
            // Temporary. This stub returns Existing for the first two and Demolished for the last.
            return element.CreatedPhaseId == PhaseId ? ElementOnPhaseStatus.New : ElementOnPhaseStatus.Existing;
        }
    }
}
