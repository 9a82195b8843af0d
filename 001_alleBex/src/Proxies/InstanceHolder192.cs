/*
 * Returns the Revit element that an element point refers to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder192
    {
        internal static Element Call(ElementPoint point) => point.Element;
    }
}
