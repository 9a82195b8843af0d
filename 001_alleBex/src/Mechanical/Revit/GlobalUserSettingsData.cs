using System;
using alleBex.Core.Revit;

namespace alleBex.Mechanical.Revit
{
    /// <summary>
    /// The user's settings of the mechanical product.
    /// </summary>
    [Serializable]
    public class GlobalUserSettingsData : GlobalUserSettingsDataBase
    {
        /// <summary>
        /// The user's shared parameters file, into which the product's parameters are imported;
        /// empty until the user chooses one.
        /// </summary>
        public string SharedParametersFilename { get; set; }

        /// <summary>
        /// The choices last made in the MAJ export: the status given to the exported parts and
        /// whether dynamic holes are included.
        /// </summary>
        public alleBex.Core.Revit.UI.MajExportRememberedData MajExport { get; set; } = new alleBex.Core.Revit.UI.MajExportRememberedData();
    }
}
