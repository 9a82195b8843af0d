/*
 * Assigns the delegate stored in SpoolManagerBase.GetSpoolingConfigData, which maps a Revit
 * document to spooling configuration data.
 */
using System;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    internal static class SpoolingConfigurationHook
    {
        internal static void Invoke(Func<Document, SpoolingConfigurationDataBase> value) => SpoolManagerBase.GetSpoolingConfigData = value;
    }
}
