/*
 * Runs an operation for a bounded number of attempts, catching exceptions between them. The
 * generic TryExecute returns a stored success flag, together with the result, on the first attempt
 * that does not throw. The Action overload wraps its delegate in OperationWrapper to reuse that
 * loop.
 */
using System;

namespace alleBex
{
    internal static class RetryHelper
    {
        public static bool TryExecute<ElementType2>(Func<ElementType2> operation, out ElementType2 result, Action<Exception> onError = null,
            Action onFinally = null, int maxAttempts = 1, int delayMilliseconds = 0)
        {
            // The start value and the step come from stored data, and together with maxAttempts
            // they fix how many attempts run.
            for (int attempt = ResourceData.ReadInt32(64128);
                 attempt <= maxAttempts;
                 attempt += ResourceData.ReadInt32(64136))
            {
                try
                {
                    result = operation();
                    return ResourceData.ReadInt32(64132) != 0;
                }
                catch (Exception exception)
                {
                    // onError sees each failure, and if it throws, that exception leaves the
                    // method. The delay call runs after every failure, including the last one.
                    if (onError != null)
                    {
                        onError(exception);
                    }

                    Holder055.Invoke(delayMilliseconds);
                    continue;
                }
                finally
                {
                    // onFinally runs after every attempt, whether it succeeded or failed.
                    if (onFinally != null)
                    {
                        onFinally();
                    }
                }
            }

            // Reached only when no attempt returned, so the caller gets the default value.
            result = default(ElementType2);
            return ResourceData.ReadInt32(64140) != 0;
        }

        public static bool TryExecute(Action operation, Action<Exception> onError = null, Action onFinally = null,
            int maxAttempts = 1, int delayMilliseconds = 0)
        {
            object result;
            bool succeeded = TryExecute<object>(new Func<object>(new RetryHelper.OperationWrapper { Operation = operation }.Invoke),
                out result, onError, onFinally, maxAttempts,
                delayMilliseconds);
            return succeeded;
        }

        private sealed class OperationWrapper
        {
            public Action Operation;

            internal object Invoke()
            {
                Action operation = this.Operation;
                // A null Operation is skipped without an error, so the overload reports success
                // for it.
                if (operation != null)
                {
                    StaticHolder28.Call(operation);
                }

                return null;
            }
        }
    }
}
