/*
 * Compares two ProfileKey values with Equals, so the result follows ProfileKey's own equality.
 */
namespace alleBex
{
    internal static class SingletonHolder632
    {
        internal static bool Invoke(AddinApplication.ProfileKey left, AddinApplication.ProfileKey right) => left.Equals(right);
    }
}
