/*
 * Returns the Element of a Wire, typed as an InsulatedSegment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder06211
    {
        internal static InsulatedSegment Get(Wire wire) => wire.Element;
    }
}
