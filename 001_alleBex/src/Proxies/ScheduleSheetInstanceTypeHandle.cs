/*
 * Returns the runtime type handle of Revit's ScheduleSheetInstance class, obtained through typeof.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ScheduleSheetInstanceTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ScheduleSheetInstance).TypeHandle;
    }
}
