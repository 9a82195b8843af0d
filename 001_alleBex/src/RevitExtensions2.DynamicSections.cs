using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// What the section views are made in: the document and the section view type. Passed by
        /// ref to CreateSectionView, as a local function's captured values are.
        /// </summary>
        private struct SectionSearchContext
        {
            public Document Document;

            public ViewFamilyType ViewFamilyType;
        }
    }
}
