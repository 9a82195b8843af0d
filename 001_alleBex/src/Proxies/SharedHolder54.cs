/*
 * Builds an opaque System.Drawing.Color with alpha 255 from red, green and blue. Each component
 * must be 0–255, or FromArgb throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder54
    {
        internal static System.Drawing.Color Call(int red, int green, int blue) => System.Drawing.Color.FromArgb(red, green, blue);
    }
}
