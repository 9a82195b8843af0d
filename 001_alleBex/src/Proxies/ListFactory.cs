/*
 * Creates a new, empty List of elements; Get and Invoke do the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ListFactory
    {
        /// <summary>
        /// Every call returns a different list, so changes to one list never show up in another.
        /// </summary>
        internal static List<Element> Get() => new List<Element>();

        internal static List<Element> Invoke() => new List<Element>();
    }
}
