using System;

namespace alleBex.Core.Revit.Points
{
    /// <summary>
    /// The sides of a picked grid crossing, as seen in the active view, that grid points are
    /// placed on.
    /// </summary>
    [Flags]
    internal enum Direction
    {
        None = 0,
        Right = 1,
        Up = 2,
        Left = 4,
        Down = 8
    }
}
