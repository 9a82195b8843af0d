/*
 * Returns TrimExtendCommand.MultiTrimExtension as a delegate over two connector arrays.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder75
    {
        internal static Func<Connector[], Connector[], bool> Get() => TrimExtendCommand.MultiTrimExtension;
    }
}
