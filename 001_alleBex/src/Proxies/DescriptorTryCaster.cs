/*
 * Casts to IStatusProvider with as, giving null for anything else.
 */
namespace alleBex
{
    internal static class DescriptorTryCaster
    {
        internal static IStatusProvider TryCastToDescriptor(object value) => value as IStatusProvider;
    }
}
