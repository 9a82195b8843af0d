/*
 * Replaces the static GetProjectParameterData delegate on ProjectParameterApplication, which maps
 * a Document to an array of project parameter data.
 */
using System;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal static class Inlet3
    {
        internal static void Invoke(Func<Document, ProjectParameterData[]> value) => ProjectParameterApplication.GetProjectParameterData = value;
    }
}
