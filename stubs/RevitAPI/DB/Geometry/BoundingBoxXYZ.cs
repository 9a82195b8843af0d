// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB
{
    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; } = XYZ.Zero;

        public XYZ Max { get; set; } = XYZ.Zero;

        public Transform Transform { get; set; } = Transform.Identity;

        public bool Enabled { get; set; } = true;
    }
}
