/*
 * Sets a fabrication part's insulation type by name. Because this changes the model, it needs an
 * open Revit transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0979
    {
        internal static void Invoke(FabricationPart part, string insulationType) => part.InsulationType = insulationType;
    }
}
