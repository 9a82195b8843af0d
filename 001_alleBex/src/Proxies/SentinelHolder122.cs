/*
 * Call, Get and Invoke each run Document.Regenerate. It updates the model after changes and needs
 * a modifiable document, that is, an open transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder122
    {
        internal static void Call(Document document) => document.Regenerate();

        internal static void Get(Document document) => document.Regenerate();

        internal static void Invoke(Document document) => document.Regenerate();
    }
}
