/*
 * Takes the Value of a string-keyed pair passed by reference, giving a RevitLinkInstance together
 * with its Document as a tuple.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderCypress
    {
        internal static ValueTuple<RevitLinkInstance, Document> Resolve(ref KeyValuePair<string, ValueTuple<RevitLinkInstance, Document>> linkedModel) => linkedModel.Value;
    }
}
