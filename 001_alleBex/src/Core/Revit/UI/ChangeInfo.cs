namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// A change already known when a <see cref="ChangeTracker"/> is made: what changed and how.
    /// </summary>
    internal sealed class ChangeInfo
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
