namespace alleBex.Licensing.Responses
{
    /// <summary>
    /// What a signed entitlement grants: the machine it is bound to and its expiry, kept as text
    /// until the reader parses it.
    /// </summary>
    internal sealed class EntitlementData
    {
        public string Machine { get; set; }

        public string ExpiresOn { get; set; }
    }
}
