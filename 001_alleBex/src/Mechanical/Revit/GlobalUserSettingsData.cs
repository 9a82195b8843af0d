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
    }
}
