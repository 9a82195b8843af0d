/*
 * Returns the Revit Document held by a ParallelMepPicker, read from its Document property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder152
    {
        internal static Document GetDocument(ParallelMepPicker picker) => picker.Document;
    }
}
