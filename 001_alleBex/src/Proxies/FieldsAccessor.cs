using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class FieldsAccessor
    {
        /// <summary>
        /// Returns the profile's own array; a null profile throws NullReferenceException.
        /// </summary>
        internal static DataProfileFieldDefinition[] Invoke(DataProfileDefinition profile) => profile.Fields;
    }
}
