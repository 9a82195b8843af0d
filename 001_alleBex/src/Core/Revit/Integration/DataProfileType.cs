namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// What a data profile applies to: every element (the general profile), or only the elements
    /// of the features it is limited to.
    /// </summary>
    public enum DataProfileType
    {
        /// <summary>
        /// The general profile: not limited to any feature, it serves every element the other
        /// profiles leave.
        /// </summary>
        EverythingElse,

        /// <summary>
        /// The profile is limited to the features listed in its feature ids.
        /// </summary>
        LimitedToFeatures
    }
}
