/*
 * Reads the Reference of a reference hit, and holds a reference field for callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReferenceHolder
    {
        /// <summary>
        /// Never assigned, so it is always null.
        /// </summary>
        internal static readonly Reference Reference;

        internal static Reference Invoke(ReferenceHit item) => item.Reference;
    }
}
