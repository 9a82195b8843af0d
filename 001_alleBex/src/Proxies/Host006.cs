/*
 * Creates a new FamilyLoadApplication.Handlers through its parameterless constructor on every
 * call.
 */
namespace alleBex
{
    internal static class Host006
    {
        internal static FamilyLoadApplication.Handlers Get() => new FamilyLoadApplication.Handlers();
    }
}
