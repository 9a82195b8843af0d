/*
 * Calls an API.OnElementProcessed callback with the element, its record number and the total
 * count.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class JuniperBeacon
    {
        /// <summary>
        /// Passes the field data and the stop set unchanged and returns the callback's bool as it
        /// stands; a null callback throws.
        /// </summary>
        internal static bool Invoke(API.OnElementProcessed callback, int totalElements, int recordNumber, Element element, Dictionary<string, string> fieldData, HashSet<string> stopProcessingFields) => callback(totalElements, recordNumber, element, fieldData, stopProcessingFields);
    }
}
