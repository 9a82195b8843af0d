/*
 * Returns the LocalPointReference of a ConnectorMatch as a Revit Reference; Call, Get and Invoke
 * are three identical reads of that property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder232
    {
        internal static Reference Call(ConnectorMatch match) => match.LocalPointReference;

        internal static Reference Get(ConnectorMatch match) => match.LocalPointReference;

        internal static Reference Invoke(ConnectorMatch match) => match.LocalPointReference;
    }
}
