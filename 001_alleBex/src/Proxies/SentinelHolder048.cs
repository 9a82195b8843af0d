/*
 * Returns the InsulatedAreaInformation element grid exposed by the given RunLayout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder048
    {
        internal static ElementGrid Invoke(RunLayout layout) => layout.InsulatedAreaInformation;
    }
}
