using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ec749cac8f1e7e65c1ea643b67a80871500
    {
        internal static bool ec8c0cf6b5e3c1f71f7608fea6c062a6680(Element element, XYZ offset) => element.Location.Move(offset);
    }
}
