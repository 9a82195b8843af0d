using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The members of SheetInfo that its title block name and element filters use.
    /// </summary>
    internal sealed partial class SheetInfo
    {
        /// <summary>
        /// Gives the package a new name; ValidateSpool then writes it to the sheet and the
        /// package's elements.
        /// </summary>
        internal void SetName(string name) => Name = name;

        /// <summary>
        /// True while no title block type is chosen for the package's sheet.
        /// </summary>
        private bool HasNoTitleBlockType => string.IsNullOrEmpty(TitleBlockType);

        /// <summary>
        /// The chosen title block, as the sheet's title block name shows it.
        /// </summary>
        private TitleBlockText ChosenTitleBlock => new TitleBlockText(TitleBlock, TitleBlockType);

        /// <summary>
        /// The package's own parts: its elements other than the spool assemblies.
        /// </summary>
        private static bool IsNotAssembly(Element element) => !(element is AssemblyInstance);

        private readonly struct TitleBlockText
        {
            private readonly string family;
            private readonly string type;

            internal TitleBlockText(string family, string type)
            {
                this.family = family;
                this.type = type;
            }

            /// <summary>
            /// "Family: Type", or the type alone when no family is named.
            /// </summary>
            internal string ToDisplayText() =>
                string.IsNullOrEmpty(family) ? type : string.Concat(family, ": ", type);
        }
    }
}
