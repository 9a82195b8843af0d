/*
 * Holds the default RouteTrace value in a static read-only field with no initializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ExportOptionsHolder
    {
        internal static readonly RouteTrace Options;
    }
}
