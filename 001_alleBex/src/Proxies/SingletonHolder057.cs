/*
 * Hands out SpoolManagerBase.GetSpoolingConfigData as a delegate that maps a document to its
 * spooling configuration data. Get, Call and Invoke are identical.
 */
using System;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    internal static class SingletonHolder057
    {
        internal static Func<Document, SpoolingConfigurationDataBase> Get() => SpoolManagerBase.GetSpoolingConfigData;

        internal static Func<Document, SpoolingConfigurationDataBase> Call() => SpoolManagerBase.GetSpoolingConfigData;

        internal static Func<Document, SpoolingConfigurationDataBase> Invoke() => SpoolManagerBase.GetSpoolingConfigData;
    }
}
