/*
 * Tries to view an element as a Level, giving null when the element is not a Level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LevelCaster
    {
        internal static Level AsLevel(Element element) => element as Level;
    }
}
