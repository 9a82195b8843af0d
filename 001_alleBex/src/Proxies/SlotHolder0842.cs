/*
 * Sets the Document property of an AutoCouplingCommand instance to the given Revit document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder0842
    {
        internal static void Invoke(AutoCouplingCommand command, Document document) => command.Document = document;
    }
}
