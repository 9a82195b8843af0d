using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Reads the sheet of a spool into its grid row.
    /// </summary>
    internal static class SpoolSheetExtensions
    {
        /// <summary>
        /// Takes the family and type of the title block on the spool's sheet; a spool without a
        /// sheet, or a sheet without a title block, gets none.
        /// </summary>
        public static void LoadTitleBlocks(SpoolManagerDataBase spoolData)
        {
            FamilyInstance titleBlock = spoolData.ViewSheet == null ? null : RevitExtensions2.GetTitleBlock(spoolData.ViewSheet);
            spoolData.TitleBlock = titleBlock?.Symbol?.FamilyName;
            spoolData.TitleBlockType = titleBlock?.Symbol?.Name;
        }
    }
}
