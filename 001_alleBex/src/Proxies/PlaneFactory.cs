/*
 * Reads a connector match's LocalCoordinate point; Invoke and GetOrigin return the same value,
 * despite the class name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneFactory
    {
        internal static XYZ Invoke(ConnectorMatch match) => match.LocalCoordinate;

        internal static XYZ GetOrigin(ConnectorMatch match) => match.LocalCoordinate;
    }
}
