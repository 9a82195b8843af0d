using System;

namespace alleBex.Licensing.Responses
{
    /// <summary>
    /// One notification sent to the user through the licence service.
    /// </summary>
    internal sealed class Notification
    {
        public string Id { get; set; }

        public string From { get; set; }

        public string Subject { get; set; }

        public bool IsHighPriority { get; set; }

        public DateTime CreatedOn { get; set; }
    }
}
