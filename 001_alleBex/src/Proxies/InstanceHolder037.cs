using System;

namespace alleBex
{
    internal static class InstanceHolder037
    {
        /// <summary>
        /// Returns the delegate, not a message; invoke it to get the text.
        /// </summary>
        internal static Func<string> Invoke(ErrorMessageSource source) => source.Function;
    }
}
