/*
 * Reads the DetailNumber text of an annotation record.
 */
namespace alleBex
{
    internal static class PlatformGetter
    {
        internal static string Call(AnnotationRecord record) => record.DetailNumber;
    }
}
