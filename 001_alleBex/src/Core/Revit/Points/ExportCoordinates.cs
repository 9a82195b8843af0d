namespace alleBex.Core.Revit.Points
{
    /// <summary>
    /// The coordinates points are exported in.
    /// </summary>
    public enum ExportCoordinates
    {
        /// <summary>The project's own coordinates.</summary>
        Project = 0,

        /// <summary>The shared coordinates of the active project location.</summary>
        Shared = 1
    }
}
