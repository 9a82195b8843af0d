/*
 * Both methods return a reflected member's simple Name, without its declaring type. They are
 * interchangeable.
 */
namespace alleBex
{
    internal static class SharedHolder332
    {
        internal static string Call(System.Reflection.MemberInfo member) => member.Name;

        internal static string Invoke(System.Reflection.MemberInfo member) => member.Name;
    }
}
