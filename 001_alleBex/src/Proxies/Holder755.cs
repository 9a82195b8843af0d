/*
 * Returns the configuration's RevitStorageSchemaGuid, the Guid of its Revit storage schema.
 */
using System;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder755
    {
        internal static Guid Invoke(ConfigurationDataBase configuration) => configuration.RevitStorageSchemaGuid;
    }
}
