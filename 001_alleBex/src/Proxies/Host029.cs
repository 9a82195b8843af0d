/*
 * Reads the Document held by a BranchRouteBuilder; Call and Apply are interchangeable, and both
 * return that same property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host029
    {
        internal static Document Call(BranchRouteBuilder builder) => builder.Document;

        internal static Document Apply(BranchRouteBuilder builder) => builder.Document;
    }
}
