using System.Reflection;

namespace alleBex
{
    internal static class ObjectCloner
    {
        private static readonly MethodInfo MemberwiseCloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        // A shallow copy: the copy's fields hold the same values and references as the original's.
        internal static T Clone<T>(T value) => (T)MemberwiseCloneMethod.Invoke(value, null);
    }
}
