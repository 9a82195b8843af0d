/*
 * Creates a new TrimExtendCommand.Predicates object on every call; no instance is reused here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder173
    {
        internal static TrimExtendCommand.Predicates Get() => new TrimExtendCommand.Predicates();
    }
}
