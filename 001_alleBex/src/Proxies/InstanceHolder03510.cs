using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder03510
    {
        /// <summary>
        /// Returns a new empty list of element groups each call.
        /// </summary>
        internal static List<IList<Element>> Invoke() => new List<IList<Element>>();
    }
}
