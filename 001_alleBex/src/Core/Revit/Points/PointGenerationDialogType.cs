namespace alleBex.Core.Revit.Points
{
    /// <summary>
    /// How Place Points places its points.
    /// </summary>
    internal enum PointGenerationDialogType
    {
        /// <summary>The user places each point, on the work plane.</summary>
        PlacePoints = 0,

        /// <summary>The user places each point on a face.</summary>
        PlaceOnFace = 1,

        /// <summary>The user picks grid crossings; points are placed at an offset along the grids.</summary>
        PlaceGridPoints = 2
    }
}
