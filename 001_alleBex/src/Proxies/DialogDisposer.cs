/*
 * Disposes the given object; a null reference throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DialogDisposer
    {
        internal static void Invoke(IDisposable disposable) => disposable.Dispose();
    }
}
