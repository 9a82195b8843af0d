/*
 * Invokes the CallSite2 delegate with the target and argument array and returns its result.
 */
namespace alleBex
{
    internal static class SentinelHolder25
    {
        internal static TResult Invoke<TTarget, TResult>(CallSite2<TTarget, TResult> callSite, TTarget target, object[] args) => callSite(target, args);
    }
}
