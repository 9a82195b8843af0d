namespace alleBex
{
    internal static class InstanceHolder0411
    {
        /// <summary>
        /// Returns the node's id as stored, with no check for null or empty.
        /// </summary>
        internal static string Call(AssignLocationCommand.ElementNode node) => node.InceptionId;
    }
}
