using System;
using System.Threading;

namespace alleBex
{
    /// <summary>
    /// Runs an action that may fail for a moment (a lookup of the machine or user name, a
    /// decryption), trying again a set number of times.
    /// </summary>
    internal static class Retry
    {
        /// <summary>
        /// Tries the action up to attempts times (at least once), waiting delayMilliseconds
        /// between tries. onFailure sees each failure; canRetry, when given, decides whether a
        /// failure may be tried again. Gives whether a try succeeded; result then holds its value.
        /// </summary>
        internal static bool TryExecute<T>(Func<T> action, out T result, Action<Exception> onFailure, Func<Exception, bool> canRetry, int attempts, int delayMilliseconds)
        {
            int tries = Math.Max(1, attempts);
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    result = action();
                    return true;
                }
                catch (Exception exception)
                {
                    onFailure?.Invoke(exception);
                    if (attempt >= tries || (canRetry != null && !canRetry(exception)))
                    {
                        result = default(T);
                        return false;
                    }
                }
                if (delayMilliseconds > 0)
                {
                    Thread.Sleep(delayMilliseconds);
                }
            }
        }
    }
}
