/*
 * Returns the AlignmentIncompleteMessage text from RoutingResources. It takes no input and reads
 * no other state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder06310
    {
        internal static string GetMessage() => RoutingResources.AlignmentIncompleteMessage;
    }
}
