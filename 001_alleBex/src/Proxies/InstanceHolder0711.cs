/*
 * Returns the string key of a dictionary entry that pairs the key with a RevitLinkInstance and its
 * linked Document.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0711
    {
        internal static string Resolve(ref KeyValuePair<string, ValueTuple<RevitLinkInstance, Document>> linkedModel) => linkedModel.Key;
    }
}
