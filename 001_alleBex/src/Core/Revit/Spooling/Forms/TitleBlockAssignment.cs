using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Sets the title block type on the sheet of a spool.
    /// </summary>
    internal static class TitleBlockAssignment
    {
        /// <summary>
        /// Gives the title block on the spool's sheet the named type of its family. With automatic
        /// assignment, a type of that family named as the spool's status is taken first. False
        /// when the spool has no sheet or title block, or the family has no such type.
        /// </summary>
        public static bool TryAssign(AssemblyInstance spool, string status, bool automatic, string titleBlockTypeName)
        {
            ViewSheet sheet = spool == null ? null : SpoolingExtensions.FindSpoolSheet(spool);
            FamilyInstance titleBlock = sheet == null ? null : RevitExtensions2.GetTitleBlock(sheet);
            Family family = titleBlock?.Symbol?.Family;
            if (family == null)
            {
                return false;
            }

            FamilySymbol[] types = family.GetFamilySymbolIds()
                .Select(id => spool.Document.GetElement(id))
                .OfType<FamilySymbol>()
                .ToArray();
            FamilySymbol type = (automatic && !string.IsNullOrEmpty(status) ? types.FirstOrDefault(symbol => symbol.Name == status) : null)
                                ?? types.FirstOrDefault(symbol => symbol.Name == titleBlockTypeName);
            if (type == null)
            {
                return false;
            }

            if (titleBlock.Symbol.Id != type.Id)
            {
                titleBlock.Symbol = type;
            }
            return true;
        }
    }
}
