/*
 * Returns the Bank value, a ToggleState, of a DuctSegment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder1092
    {
        internal static ToggleState Invoke(DuctSegment segment) => segment.Bank;
    }
}
