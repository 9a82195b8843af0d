/*
 * Adds a ScheduleFilterType key and string value to the dictionary; Add throws ArgumentException
 * when that key is already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class ScheduleFilterTypeDictionaryExtensions
    {
        internal static void Add(Dictionary<ScheduleFilterType, string> dictionary, ScheduleFilterType key, string value) => dictionary.Add(key, value);
    }
}
