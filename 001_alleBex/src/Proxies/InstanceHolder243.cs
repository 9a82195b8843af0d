/*
 * Creates a sub-transaction on a document, which can only be started inside an open transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder243
    {
        internal static SubTransaction Invoke(Document document) => new SubTransaction(document);
    }
}
