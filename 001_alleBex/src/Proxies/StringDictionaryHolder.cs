/*
 * The static readonly field has no initializer and no static constructor, so it stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StringDictionaryHolder
    {
        internal static readonly Dictionary<string, string> StringDictionary;
    }
}
