using Autodesk.Revit.DB;

namespace alleBex.Core.Spooling
{
    /// <summary>
    /// The parameters of a spool that also concern its sheet.
    /// </summary>
    internal interface ISpoolSheetParameters
    {
        /// <summary>
        /// The type of the title block on the spool's sheet; null when the spool has no sheet.
        /// </summary>
        FamilySymbol TitleBlockType { get; }

        /// <summary>
        /// Whether the values committed next are written to the spool's sheet as well.
        /// </summary>
        void UpdateSheets(bool updateSheets);
    }
}
