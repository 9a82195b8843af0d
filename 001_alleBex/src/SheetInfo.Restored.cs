using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The members of SheetInfo that its title block name and element filters use; the
    /// obfuscator's names are kept because the first commit calls them so.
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
        private bool ec58149404c3e03c984a1e1754af335cd90 => string.IsNullOrEmpty(TitleBlockType);

        /// <summary>
        /// The chosen title block, as the sheet's title block name shows it.
        /// </summary>
        private TitleBlockText ec1526b07c6bfe9aaabe611d102ddafe230 => new TitleBlockText(TitleBlock, TitleBlockType);

        /// <summary>
        /// The package's own parts: its elements other than the spool assemblies.
        /// </summary>
        private static bool ec6631576bea594a591a34ae4aa4fed7760(Element element) => !(element is AssemblyInstance);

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
            internal string eca1be15dda8420c2373091f2099d2567d0() =>
                string.IsNullOrEmpty(family) ? type : string.Concat(family, ": ", type);
        }
    }
}
