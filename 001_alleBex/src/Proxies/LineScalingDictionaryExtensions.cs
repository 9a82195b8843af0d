/*
 * Adds a LineScaling key with its string to a dictionary.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class LineScalingDictionaryExtensions
    {
        /// <summary>
        /// A key that is already present throws ArgumentException, so each scaling can be added
        /// only once.
        /// </summary>
        internal static void Add(Dictionary<LineScaling, string> dictionary, LineScaling key, string value) => dictionary.Add(key, value);
    }
}
