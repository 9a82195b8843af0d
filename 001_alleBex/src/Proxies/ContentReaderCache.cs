using System;
using System.Net.Http;

namespace alleBex
{
    internal static class ContentReaderCache
    {
        /// <summary>
        /// Gives the failed reply's reason phrase as the message to show.
        /// </summary>
        internal static readonly Func<HttpResponseMessage, string> ContentReader = response => response.ReasonPhrase;
    }
}
