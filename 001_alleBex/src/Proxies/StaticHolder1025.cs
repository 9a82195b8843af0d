/*
 * Creates a new Revit Reference to an element under four names: Get, Invoke, Call and
 * CreateReference. Each call builds a separate Reference object from the element it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1025
    {
        internal static Reference Get(Element element) => new Reference(element);

        internal static Reference Invoke(Element element) => new Reference(element);

        internal static Reference Call(Element element) => new Reference(element);

        internal static Reference CreateReference(Element element) => new Reference(element);
    }
}
