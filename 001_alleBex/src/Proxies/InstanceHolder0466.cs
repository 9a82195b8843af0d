using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0466
    {
        /// <summary>
        /// Needs an open transaction. Revit throws when the two connectors cannot take a union
        /// fitting.
        /// </summary>
        internal static FamilyInstance Call(Autodesk.Revit.Creation.Document creation, Connector first, Connector second) => creation.NewUnionFitting(first, second);

        /// <summary>
        /// Does the same as Call.
        /// </summary>
        internal static FamilyInstance Invoke(Autodesk.Revit.Creation.Document creation, Connector first, Connector second) => creation.NewUnionFitting(first, second);
    }
}
