/*
 * Reads the connector that a connector pair keeps in its OutsideSelection property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1079
    {
        internal static Connector Call(ConnectorPair pair) => pair.OutsideSelection;
    }
}
