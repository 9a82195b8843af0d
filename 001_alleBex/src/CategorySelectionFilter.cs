/*
 * Decides whether Revit's interactive picker may select an element by applying three checks in
 * order: an optional fabrication-part type test, the predicate list inherited from
 * ElementSelectionFilter, and membership of the element's built-in category in a category set.
 * That set is the per-instance FilterCategories or, when it is null, a static set built once from
 * SelFilterSupportCat plus extra duct, pipe and space categories. Picked references are accepted
 * without any test.
 */
namespace alleBex
{
    #region Namespaces

    using System.Collections.Generic;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI.Selection;

    #endregion

    internal sealed class CategorySelectionFilter : ElementSelectionFilter
    {
        #region Static Fields

        /// <summary>
        /// HashSet of supported categories.
        /// </summary>
        private static readonly HashSet<BuiltInCategory> SupportedCat;

        #endregion

        #region Fields

        /// <summary>
        /// If true then selecting only fabrication parts return true else true for any element
        ///    instead of fabrication parts.
        /// </summary>
        private bool fabPartsOnly;

        private HashSet<BuiltInCategory> filterCategories;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once before the class is first used. HashSet.Add simply returns false for a
        /// category already present, so overlap with the set returned by SetSupportedCategories
        /// does no harm.
        /// </summary>
        static CategorySelectionFilter()
        {
            SupportedCat = SelFilterSupportCat.SetSupportedCategories();

            SupportedCat.Add(BuiltInCategory.OST_HVACDuctBorderTags);
            SupportedCat.Add(BuiltInCategory.OST_DuctBorderTemplates);
            SupportedCat.Add(BuiltInCategory.OST_HVACDuctColors);
            SupportedCat.Add(BuiltInCategory.OST_DuctDefaultInsulation);
            SupportedCat.Add(BuiltInCategory.OST_DuctDefaultLining);
            SupportedCat.Add(BuiltInCategory.OST_DuctInsulations);
            SupportedCat.Add(BuiltInCategory.OST_DuctLinings);
            SupportedCat.Add(BuiltInCategory.OST_DuctTags);
            SupportedCat.Add(BuiltInCategory.OST_DuctSizes);
            SupportedCat.Add(BuiltInCategory.OST_SpaceTags);
            SupportedCat.Add(BuiltInCategory.OST_PipingSystem);
            SupportedCat.Add(BuiltInCategory.OST_PipeInsulations);
            SupportedCat.Add(BuiltInCategory.OST_PipeSchedule);
            SupportedCat.Add(BuiltInCategory.OST_PipeSegments);
            SupportedCat.Add(BuiltInCategory.OST_PipeTags);

        }

        /// <summary>
        /// The predicates go into the base class list. Fabrication-only filtering starts enabled,
        /// so a caller who wants other elements must set FabPartsOnly to false after construction.
        /// </summary>
        public CategorySelectionFilter(params System.Predicate<Element>[] filters)
            : base(filters)
        {
            this.fabPartsOnly = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the shared static set itself, so adding or removing categories through this
        /// property changes the result for every instance whose FilterCategories is null.
        /// </summary>
        public static HashSet<BuiltInCategory> SupportedCategories
        {
            get { return SupportedCat; }
        }

        /// <summary>
        /// Gets or Sets the value of FabPartsOnly.
        /// </summary>
        /// <remarks>
        /// If true then selecting only fabrication parts return true else true for any element
        ///    instead of fabrication parts.
        /// </remarks>
        public bool FabPartsOnly
        {
            get { return this.fabPartsOnly; }
            set { this.fabPartsOnly = value; }
        }

        /// <summary>
        /// When null, AllowElement falls back to SupportedCategories; an empty set rejects every
        /// element.
        /// </summary>
        public HashSet<BuiltInCategory> FilterCategories
        {
            get { return this.filterCategories; }
            set { this.filterCategories = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The cheapest test runs first. For example, with FabPartsOnly true a Wall returns false
        /// before any predicate or category lookup runs.
        /// </summary>
        public override bool AllowElement(Element element)
        {
            if (this.FabPartsOnly)
            {
                if (!(element is FabricationPart))
                    return false;
            }
            if (!base.AllowElement(element))
            {
                return false;
            }
            // The element's built-in category is looked up with
            // RevitExtensions2.GetBuiltInCategory and must be present in the chosen set for the
            // element to pass.
            return (this.FilterCategories ?? SupportedCategories).Contains(RevitExtensions2.GetBuiltInCategory(element));
        }

        /// <summary>
        /// Accepts every reference, so a ReferenceFilter assigned through the base class is not
        /// consulted for this type.
        /// </summary>
        public override bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }

        #endregion
    }
}
