/*
 * Creates a new ChainBuilder.ChainCallbacks object on each call, so no two callers share one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CallbacksFactory
    {
        internal static ChainBuilder.ChainCallbacks Get() => new ChainBuilder.ChainCallbacks();
    }
}
