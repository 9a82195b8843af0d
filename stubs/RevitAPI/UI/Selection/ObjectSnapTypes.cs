// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>The snaps a point pick may use. Most files cast stored numbers to it.</summary>
    [Flags]
    public enum ObjectSnapTypes
    {
        None = 0,

        Endpoints = 1,

        Midpoints = 2,

        Nearest = 4,
    }
}
