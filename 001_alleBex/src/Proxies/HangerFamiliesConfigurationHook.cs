/*
 * Replaces the static delegate held in OpenHangerFamiliesConfigurationCommand that maps a document
 * to configuration data; GarnetCompass reads the same member back.
 */
using alleBex.Core.Revit.HangerPlacement;
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HangerFamiliesConfigurationHook
    {
        internal static void Invoke(Func<Document, HangerFamiliesConfigurationDataBase> value) => OpenHangerFamiliesConfigurationCommand.GetHangerFamiliesConfigurationData = value;
    }
}
