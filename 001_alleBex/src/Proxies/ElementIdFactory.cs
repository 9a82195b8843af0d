/*
 * Four methods under different names all return the View of the given fabrication router, so any
 * one can replace another; a null router throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdFactory
    {
        internal static View Invoke(FabricationRouter router) => router.View;

        internal static View Call(FabricationRouter router) => router.View;

        internal static View Get(FabricationRouter router) => router.View;

        internal static View GetView(FabricationRouter router) => router.View;
    }
}
