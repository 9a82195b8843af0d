/*
 * Returns the Document held by the given auto-coupling command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder007
    {
        internal static Document Invoke(AutoCouplingCommand command) => command.Document;
    }
}
