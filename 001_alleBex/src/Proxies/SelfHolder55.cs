/*
 * Returns the InsulationType string of the given Revit FabricationPart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder55
    {
        internal static string Invoke(FabricationPart part) => part.InsulationType;
    }
}
