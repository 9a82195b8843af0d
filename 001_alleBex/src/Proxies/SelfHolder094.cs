/*
 * Reports whether a Revit element is pinned by reading its Pinned property; Call, Invoke and
 * IsPinned are three identical reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder094
    {
        internal static bool Call(Element element) => element.Pinned;

        internal static bool Invoke(Element element) => element.Pinned;

        internal static bool IsPinned(Element element) => element.Pinned;
    }
}
