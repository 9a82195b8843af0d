/*
 * Holds one proposed rename: the targeted spool or prefab package, plus its old and new names.
 */
using alleBex.Revit.PreFabUtils;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class SpoolRenameData
    {
        public SpoolRenameData()
        {

        }

        public SpoolManagerDataBase Spool { get; set; }

        public SheetInfo PreFabPackage { get; set; }

        public string OldName { get; set; }

        /// <summary>
        /// Null-conditionals leave an unset side empty, so a spool-only row reads Package[]
        /// Sheet[key].
        /// </summary>
        public string DisplayName => $"Package[{this.PreFabPackage?.Name}] Sheet[{this.Spool?.SpoolSheetKey}]";

        public string NewName { get; set; }
    }
}
