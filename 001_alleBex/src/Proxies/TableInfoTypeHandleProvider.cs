/*
 * Returns the runtime type handle of the TableInfo type from the reporting namespace.
 */
using System;

namespace alleBex
{
    internal static class TableInfoTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(alleBex.Core.Revit.Reporting.TableInfo).TypeHandle;
    }
}
