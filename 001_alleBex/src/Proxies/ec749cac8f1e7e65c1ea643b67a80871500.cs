using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ec749cac8f1e7e65c1ea643b67a80871500
    {
        internal static bool Move(Element element, XYZ offset) => element.Location.Move(offset);
    }
}
