/*
 * Returns the sleeve builder's LinkedDocuments, which maps string keys to pairs of link instance
 * and document.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1072
    {
        internal static Dictionary<string, (RevitLinkInstance Link, Document Doc)> Invoke(SleeveBuilder worker) => worker.LinkedDocuments;
    }
}
