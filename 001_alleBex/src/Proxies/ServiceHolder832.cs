/*
 * Returns the LengthTolerance value of an AssignLocationCommand.ElementNode.
 */
namespace alleBex
{
    internal static class ServiceHolder832
    {
        internal static double Call(AssignLocationCommand.ElementNode node) => node.LengthTolerance;
    }
}
