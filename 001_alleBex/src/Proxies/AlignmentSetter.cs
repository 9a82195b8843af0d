/*
 * Sets a parameter data's Type to the given column alignment.
 */
namespace alleBex
{
    internal static class AlignmentSetter
    {
        internal static void Invoke(ParameterData data, ColumnAlignment alignment) => data.Type = alignment;
    }
}
