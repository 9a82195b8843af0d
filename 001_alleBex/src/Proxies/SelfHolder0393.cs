/*
 * Creates a SketchPlane in the document from a Plane; Call and Create are identical and both
 * forward to SketchPlane.Create. Like other Revit element creation, this needs an open transaction
 * on the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0393
    {
        internal static SketchPlane Call(Document document, Plane plane) => SketchPlane.Create(document, plane);

        internal static SketchPlane Create(Document document, Plane plane) => SketchPlane.Create(document, plane);
    }
}
