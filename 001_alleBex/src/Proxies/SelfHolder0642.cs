/*
 * Runs a function supplied by the caller on a Revit document to obtain its
 * HangerFamiliesConfigurationDataBase; Invoke and Apply are identical.
 */
using System;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SelfHolder0642
    {
        /// <summary>
        /// A null getConfiguration throws NullReferenceException. Whatever the function returns,
        /// null included, is passed back unchanged.
        /// </summary>
        internal static HangerFamiliesConfigurationDataBase Invoke(Func<Document, HangerFamiliesConfigurationDataBase> getConfiguration, Document document) => getConfiguration(document);

        internal static HangerFamiliesConfigurationDataBase Apply(Func<Document, HangerFamiliesConfigurationDataBase> getConfiguration, Document document) => getConfiguration(document);
    }
}
