namespace alleBex.Licensing.Responses
{
    /// <summary>
    /// One signed entitlement: Data is the encoded EntitlementData, Signature the service's
    /// signature over Data, checked with the product's public key. Both are kept exactly as sent.
    /// </summary>
    internal sealed class EntitlementInfo
    {
        public string Data { get; set; }

        public string Signature { get; set; }
    }
}
