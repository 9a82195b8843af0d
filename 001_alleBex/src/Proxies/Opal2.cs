/*
 * Returns the family instance's parent component when it is nested inside another family, or null
 * otherwise; Invoke and Call are identical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Opal2
    {
        internal static Element Invoke(FamilyInstance familyInstance) => familyInstance.SuperComponent;

        internal static Element Call(FamilyInstance familyInstance) => familyInstance.SuperComponent;
    }
}
