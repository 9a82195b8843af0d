/*
 * Holds a static read-only element predicate with no initializer, so it stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementPredicateHolder2
    {
        internal static readonly Func<Element, bool> Predicate;
    }
}
