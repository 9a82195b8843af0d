using System.Collections.Generic;

namespace alleBex.Licensing.Responses
{
    /// <summary>
    /// One page of the notifications the licence service holds for the user.
    /// </summary>
    internal sealed class Notifications : global::alleBex.Lorbenix.Common.Responses.PagedDataBase
    {
        public List<Notification> Items { get; set; } = new List<Notification>();
    }
}
