/*
 * Inserts an elbow fitting joining two connectors through the creation document and returns the
 * new family instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElbowFittingFactory
    {
        internal static FamilyInstance Invoke(Autodesk.Revit.Creation.Document creation, Connector first, Connector second) => creation.NewElbowFitting(first, second);
    }
}
