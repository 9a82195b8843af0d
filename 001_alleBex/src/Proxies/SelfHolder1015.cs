/*
 * Returns the Ids of a CIDPatternListing as the int array the listing exposes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class SelfHolder1015
    {
        internal static int[] Invoke(CIDPatternListing listing) => listing.Ids;
    }
}
