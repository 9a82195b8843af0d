/*
 * Returns the length of an element id array, counting null slots too; a null array throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdArrayCounter
    {
        internal static int GetElementIdArrayLength(ElementId[] ids) => ids.Length;
    }
}
