/*
 * Casts an object to ExecutionFailureUpdater; null passes as null, other types throw
 * InvalidCastException.
 */
namespace alleBex
{
    internal static class ParameterTargetCaster
    {
        internal static ExecutionFailureUpdater CastToParameterTarget(object value) => (ExecutionFailureUpdater)value;
    }
}
