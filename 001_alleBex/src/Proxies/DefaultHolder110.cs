/*
 * Gives the creation document of a Revit document, which has the methods that make new elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefaultHolder110
    {
        /// <summary>
        /// Call, Get and Invoke differ only in name; each reads the same Create property.
        /// </summary>
        internal static Autodesk.Revit.Creation.Document Call(Document document) => document.Create;

        internal static Autodesk.Revit.Creation.Document Get(Document document) => document.Create;

        internal static Autodesk.Revit.Creation.Document Invoke(Document document) => document.Create;
    }
}
