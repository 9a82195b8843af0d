/*
 * Gives the runtime type handle of Revit's DataStorage class.
 */
using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class DataStorageTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(DataStorage).TypeHandle;
    }
}
