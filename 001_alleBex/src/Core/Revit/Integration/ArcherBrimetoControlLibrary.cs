namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// The shared names of the control library the data profiles read.
    /// </summary>
    internal static class ArcherBrimetoControlLibrary
    {
        internal static class Parameter
        {
            /// <summary>
            /// The prefix of every fabrication ancillary key of the special parameter names.
            /// </summary>
            internal const string FabAncillaryParameterNamePrefix = "FA-";
        }
    }
}
