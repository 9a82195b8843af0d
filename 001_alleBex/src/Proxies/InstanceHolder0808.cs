/*
 * Returns the LevelId of a Revit element, the id of its associated level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0808
    {
        internal static ElementId Invoke(Element element) => element.LevelId;
    }
}
