/*
 * Implements Revit's ISelectionFilter by joining caller-supplied element predicates with AND logic
 * and adding an optional test on picked references. Predicates passed to the constructor and those
 * chained with AddFilter go into the same list.
 */
namespace alleBex
{
    #region Namespaces

    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI.Selection;
    using System;
    using System.Collections.Generic;

    #endregion

    internal class ElementSelectionFilter : ISelectionFilter
    {
        #region Fields

        /// <summary>
        /// The list reference never changes, but Filters exposes it, so callers can still add or
        /// remove predicates.
        /// </summary>
        private readonly List<Predicate<Element>> filters = new List<Predicate<Element>>();
        private Func<Reference, XYZ, bool> referenceFilter;

        #endregion

        #region Constructors

        public ElementSelectionFilter()
        {
        }

        public ElementSelectionFilter(params Predicate<Element>[] filters)
            : this()
        {
            this.filters.AddRange(filters);
        }

        #endregion

        #region Properties

        public List<Predicate<Element>> Filters
        {
            get { return this.filters; }
        }

        public Func<Reference, XYZ, bool> ReferenceFilter
        {
            get { return this.referenceFilter; }
            set { this.referenceFilter = value; }
        }

        #endregion

        #region Public Methods

        public ElementSelectionFilter AddFilter(Predicate<Element> filter)
        {
            this.filters.Add(filter);
            return this;
        }

        public virtual bool AllowElement(Element element)
        {
            // TrueForAll returns true for an empty list, so with no predicates every element is
            // allowed. It stops at the first predicate that returns false.
            return this.filters.TrueForAll(filter => filter(element));
        }

        public virtual bool AllowReference(Reference reference, XYZ position)
        {
            // A null ReferenceFilter places no restriction on picked references.
            return this.referenceFilter == null || this.referenceFilter(reference, position);
        }

        #endregion
    }
}
