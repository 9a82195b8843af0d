using System.Collections.Generic;

namespace alleBex.Licensing.Responses
{
    /// <summary>
    /// The entitlements the licence service holds for one user, product and machine.
    /// </summary>
    internal sealed class Entitlement
    {
        public List<EntitlementInfo> Entitlements { get; set; } = new List<EntitlementInfo>();
    }
}
