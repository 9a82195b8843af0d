namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// The fixed names, keys and messages of the data profile API.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Keys of the values a fabrication ancillary usage gives: the ancillary keys of the
        /// special parameter names.
        /// </summary>
        internal const string SpecialCaseWidthOrDiameter = API.SpecialParameterNameKeys.FabAncillary_WidthDiameter;

        internal const string SpecialCaseAncillaryId = API.SpecialParameterNameKeys.FabAncillary_Id;

        internal const string SpecialCaseLength = API.SpecialParameterNameKeys.FabAncillary_Length;

        /// <summary>
        /// The ancillary's name, which is its product code.
        /// </summary>
        internal const string SpecialCaseName = API.SpecialParameterNameKeys.FabAncillary_ProductCode;

        internal const string SpecialCaseDepth = API.SpecialParameterNameKeys.FabAncillary_Depth;

        internal const string SpecialCaseType = API.SpecialParameterNameKeys.FabAncillary_Type;

        internal const string SpecialCaseUsageType = API.SpecialParameterNameKeys.FabAncillary_UsageType;

        internal const string SpecialCaseQuantity = API.SpecialParameterNameKeys.FabAncillary_Quantity;

        /// <summary>
        /// The ancillary's description, which the description resolver gives for its name (for a
        /// hole, the custom hole part).
        /// </summary>
        internal const string SpecialCaseHole = API.SpecialParameterNameKeys.FabAncillary_Description;

        /// <summary>
        /// Separates the unique ids combined into one exported key value.
        /// </summary>
        internal const char UniqueIdSeparatorD = '|';

        /// <summary>
        /// The name of the column that holds the elements' unique ids.
        /// </summary>
        internal const string UniqueIdParameterName = "UniqueId";

        internal const string ElementNotAvailable = "The element is not available: ";

        internal const string ParameterNotFound = "The parameter is not found: ";

        internal const string ProfileNotFoundException = "The data profile is not found ";
    }
}
