/*
 * Writes the group name string into a ParameterData record.
 */
namespace alleBex
{
    internal static class GroupNameSetter
    {
        internal static void Invoke(ParameterData data, string groupName) => data.GroupName = groupName;
    }
}
