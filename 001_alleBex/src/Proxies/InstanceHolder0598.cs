/*
 * Returns the SleeveBuilder stored in the Worker property of an ElementWrapper.
 */
namespace alleBex
{
    internal static class InstanceHolder0598
    {
        internal static SleeveBuilder Call(ElementWrapper wrapper) => wrapper.Worker;
    }
}
