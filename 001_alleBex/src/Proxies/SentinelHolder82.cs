/*
 * Creates a new ConnectorSelectionCommand.ConnectorDelegates instance with its parameterless
 * constructor on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder82
    {
        internal static ConnectorSelectionCommand.ConnectorDelegates Get() => new ConnectorSelectionCommand.ConnectorDelegates();
    }
}
