/*
 * Projects a 3D point onto a face and returns the IntersectionResult that Face.Project produces.
 * Call and Invoke are identical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder03710
    {
        internal static IntersectionResult Call(Face face, XYZ point) => face.Project(point);

        internal static IntersectionResult Invoke(Face face, XYZ point) => face.Project(point);
    }
}
