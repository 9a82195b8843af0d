/*
 * Three methods, Call, Invoke and GetViewType, each return the ViewType of a Revit View. They
 * differ only in name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder84
    {
        internal static ViewType Call(View view) => view.ViewType;

        internal static ViewType Invoke(View view) => view.ViewType;

        internal static ViewType GetViewType(View view) => view.ViewType;
    }
}
