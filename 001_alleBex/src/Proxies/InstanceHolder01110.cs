/*
 * Writes a value into a named column of a DataRow; an unknown column name throws.
 */
using System.Data;

namespace alleBex
{
    internal static class InstanceHolder01110
    {
        internal static void Invoke(System.Data.DataRow row, string columnName, object value) => row[columnName] = value;
    }
}
