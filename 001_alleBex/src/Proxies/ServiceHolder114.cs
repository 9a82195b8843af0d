/*
 * Installs the given delegate as PointManagerCommand.GetComputedPoints. The delegate takes a
 * document, a transform and a search scope and yields point manager data.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Points.Forms;

namespace alleBex
{
    internal static class ServiceHolder114
    {
        internal static void Invoke(Func<Document, Transform, LayoutPointHelper.SearchScope, IEnumerable<PointManagerData>> value) => PointManagerCommand.GetComputedPoints = value;
    }
}
