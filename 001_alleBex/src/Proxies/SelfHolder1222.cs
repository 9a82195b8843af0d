/*
 * Returns the Element that a ConnectedPart references through its Part property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1222
    {
        internal static Element Get(ConnectedPart part) => part.Part;
    }
}
