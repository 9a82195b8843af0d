using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0367
    {
        /// <summary>
        /// Returns the layout's array itself; changes to elements are shared.
        /// </summary>
        internal static ElementRun[] Invoke(RunLayout layout) => layout.Elements;
    }
}
