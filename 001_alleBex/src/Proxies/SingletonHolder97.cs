/*
 * Reports whether the fabrication service button still refers to a valid Revit object, through
 * IsValidObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder97
    {
        internal static bool Invoke(FabricationServiceButton button) => button.IsValidObject;
    }
}
