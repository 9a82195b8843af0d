/*
 * Returns whether the fabrication service button reports itself straight, through IsStraight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0063
    {
        internal static bool Invoke(FabricationServiceButton button) => button.IsStraight;
    }
}
