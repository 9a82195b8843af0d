namespace alleBex
{
    internal static class SentinelHolder25
    {
        internal static TResult ec2d74bf3d0b90b77cdf0b75d79b761a960<TTarget, TResult>(CallSite2<TTarget, TResult> callSite, TTarget target, object[] args) => callSite(target, args);
    }
}
