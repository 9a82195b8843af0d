namespace alleBex
{
    /// <summary>
    /// A prepared call: run on a target with the arguments of the moment, it gives the call's
    /// result.
    /// </summary>
    internal delegate TResult CallSite2<in TTarget, out TResult>(TTarget target, object[] args);
}
