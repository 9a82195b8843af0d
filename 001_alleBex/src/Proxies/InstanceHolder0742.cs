/*
 * Joins two Revit connectors by calling ConnectTo on the first with the second as argument. Call,
 * Create and Invoke are identical, and because the call changes the model it needs an open
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0742
    {
        internal static void Call(Connector first, Connector second) => first.ConnectTo(second);

        internal static void Create(Connector first, Connector second) => first.ConnectTo(second);

        internal static void Invoke(Connector first, Connector second) => first.ConnectTo(second);
    }
}
