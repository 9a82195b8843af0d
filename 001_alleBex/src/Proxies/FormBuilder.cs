/*
 * Reads the information about the other element from an element intersection record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FormBuilder
    {
        internal static ElementInfo Invoke(ElementIntersection intersection) => intersection.OtherElementInfo;
    }
}
