using System.Collections.Generic;
using alleBex.Core.Revit.Integration;

namespace alleBex.MEP.Fabrication
{
    /// <summary>
    /// What the data profiles know of the values of fabrication ancillaries.
    /// </summary>
    internal static class FabricationExtension
    {
        /// <summary>
        /// The unit category of each ancillary value key whose value is a measure.
        /// </summary>
        internal static Dictionary<string, UnitCategory> dictKeys { get; } = new Dictionary<string, UnitCategory>
        {
            [API.SpecialParameterNameKeys.FabAncillary_Depth] = UnitCategory.Length,
            [API.SpecialParameterNameKeys.FabAncillary_Length] = UnitCategory.Length,
            [API.SpecialParameterNameKeys.FabAncillary_WidthDiameter] = UnitCategory.Length,
            [API.SpecialParameterNameKeys.FabAncillary_Quantity] = UnitCategory.Number
        };
    }
}
