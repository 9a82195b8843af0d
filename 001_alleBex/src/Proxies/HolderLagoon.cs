/*
 * Runs a caller-supplied function that maps a Revit Document to a SpoolingConfigurationDataBase
 * and returns its result; Invoke and Call are identical, and a null delegate throws
 * NullReferenceException.
 */
using System;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    internal static class HolderLagoon
    {
        internal static SpoolingConfigurationDataBase Invoke(Func<Document, SpoolingConfigurationDataBase> getConfiguration, Document document) => getConfiguration(document);

        internal static SpoolingConfigurationDataBase Call(Func<Document, SpoolingConfigurationDataBase> getConfiguration, Document document) => getConfiguration(document);
    }
}
