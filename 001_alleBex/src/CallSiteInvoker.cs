/*
 * Pairs a fixed target with a call site, so each Invoke call passes only its arguments along with
 * both.
 */
namespace alleBex;

internal sealed class CallSiteInvoker
{
	private readonly object _target;

	private readonly CallSite2<object, object> _callSite;

	public CallSiteInvoker(object target, CallSite2<object, object> callSite)
	{
		_target = target;
		_callSite = callSite;
	}

	public object Invoke(params object[] args)
	{
		return SentinelHolder25.Invoke(_callSite, _target, args);
	}
}
