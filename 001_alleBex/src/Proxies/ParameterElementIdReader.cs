/*
 * Reads a Revit parameter's value as an element id; Create and Invoke do the same thing, so either
 * can be called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterElementIdReader
    {
        internal static ElementId Create(Parameter parameter) => parameter.AsElementId();

        internal static ElementId Invoke(Parameter parameter) => parameter.AsElementId();
    }
}
