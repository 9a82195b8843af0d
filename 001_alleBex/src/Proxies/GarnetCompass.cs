/*
 * Returns the delegate held in
 * OpenHangerFamiliesConfigurationCommand.GetHangerFamiliesConfigurationData, which maps a document
 * to configuration data; HangerFamiliesConfigurationHook writes that same member.
 */
using System;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class GarnetCompass
    {
        internal static Func<Document, HangerFamiliesConfigurationDataBase> Get() => OpenHangerFamiliesConfigurationCommand.GetHangerFamiliesConfigurationData;
    }
}
