/*
 * Calls a predicate on two connector arrays and returns its result. A null predicate throws
 * NullReferenceException.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0486
    {
        internal static bool Invoke(Func<Connector[], Connector[], bool> extension, Connector[] bankA, Connector[] bankB) => extension(bankA, bankB);
    }
}
