/*
 * Reads the pipe system type of a Revit connector; Holder0405 reads the connector's Domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;

namespace alleBex
{
    internal static class Holder0235
    {
        internal static PipeSystemType Invoke(Connector connector) => connector.PipeSystemType;
    }
}
