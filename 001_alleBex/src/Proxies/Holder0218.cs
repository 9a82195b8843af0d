/*
 * Returns the FinishPressedHandler delegate stored in an element picker selection context, without
 * invoking it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0218
    {
        internal static Action GetFinishPressedHandler(ElementPicker.SelectionContext context) => context.FinishPressedHandler;
    }
}
