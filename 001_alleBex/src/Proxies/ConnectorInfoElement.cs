/*
 * Gives the element that an ElementConnectorInfo describes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorInfoElement
    {
        internal static Element Invoke(ElementConnectorInfo info) => info.Element;
    }
}
