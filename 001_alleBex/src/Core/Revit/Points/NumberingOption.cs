namespace alleBex.Core.Revit.Points
{
    /// <summary>
    /// What the Place Points dialog was closed with: how points are placed and, for grid points,
    /// on which sides of a crossing and how far from it.
    /// </summary>
    internal sealed class NumberingOption
    {
        public PointGenerationDialogType NewType { get; set; }

        public Direction Directions { get; set; }

        /// <summary>
        /// The distance of a grid point from the crossing, in internal units.
        /// </summary>
        public double Offset { get; set; }
    }
}
