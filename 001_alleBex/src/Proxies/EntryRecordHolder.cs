/*
 * Holds the default ElementKey value in a static read-only field with no initializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EntryRecordHolder
    {
        internal static readonly ElementKey Value;
    }
}
