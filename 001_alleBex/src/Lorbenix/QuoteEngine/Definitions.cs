namespace alleBex.Lorbenix.QuoteEngine
{
    /// <summary>
    /// Definitions shared by the service clients: the identity whose HTTP client, token and
    /// service address the calls use.
    /// </summary>
    internal static class Definitions
    {
        /// <summary>
        /// The identity the service calls are made for.
        /// </summary>
        internal static ClientIdentity currentUserIdentity { get; set; } = new ClientIdentity(typeof(ApiClient).FullName);

        internal sealed class ClientIdentity
        {
            public ClientIdentity(string httpClientClassName)
            {
                HttpClientClassName = httpClientClassName;
            }

            /// <summary>
            /// The name under which this identity's HTTP client and its settings are shared.
            /// </summary>
            public string HttpClientClassName { get; }
        }
    }
}
