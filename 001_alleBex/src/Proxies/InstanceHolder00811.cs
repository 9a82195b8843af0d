/*
 * Creates a new fabrication part in a document from a service button, a button condition index and
 * a level id. Invoke and Create both call FabricationPart.Create in exactly the same way, and as a
 * model change each must run inside an open transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder00811
    {
        internal static FabricationPart Invoke(Document document, FabricationServiceButton button, int condition, ElementId levelId) => FabricationPart.Create(document, button, condition, levelId);

        internal static FabricationPart Create(Document document, FabricationServiceButton button, int condition, ElementId levelId) => FabricationPart.Create(document, button, condition, levelId);
    }
}
