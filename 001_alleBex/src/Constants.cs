namespace alleBex
{
    /// <summary>
    /// Fixed texts of the add-in's own screens.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// The heading a grid validator puts above its list of problems unless given another.
        /// </summary>
        internal const string ThereWasAProblem = "There was a problem";
    }
}
