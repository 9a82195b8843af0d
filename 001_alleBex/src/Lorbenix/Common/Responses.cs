using System.Collections.Generic;
using System.Linq;

namespace alleBex.Lorbenix.Common
{
    /// <summary>
    /// Response from a Lorbenix Endpoint
    /// </summary>
    internal static class Responses
    {
        /// <summary>
        /// Error from a Lorbenix Endpoint
        /// </summary>
        public sealed class Error
        {
            /// <summary>
            /// Parameterless constructor for serialization
            /// </summary>
            public Error() { }
            /// <summary>
            /// Validation messages keyed by field name, each field holding a list because one field
            /// can fail several checks. Null when the reply carries no field errors, so check
            /// before iterating.
            /// </summary>
            public Dictionary<string, List<string>>? errors { get; set; }
            /// <summary>
            /// Error type reference sent by the service, kept as text and not parsed here.
            /// </summary>
            public string? type { get; set; }
            /// <summary>
            /// Short human-readable summary of the error, suitable for showing to the user
            /// alongside the trace id.
            /// </summary>
            public string? title { get; set; }
            /// <summary>
            /// HTTP Status
            /// </summary>
            public int status { get; set; }
            /// <summary>
            /// Trace Id to identify logs on Lorbenix
            /// </summary>
            public string? traceId { get; set; }
        }
        /// <summary>
        /// Base type for entity results
        /// </summary>
        public abstract class PagedDataBase
        {
            /// <summary>
            /// Protected constructor
            /// </summary>
            protected PagedDataBase() { }
            /// <summary>
            /// Value requested in query Skip
            /// </summary>
            public int requestedSkip { get; set; }
            /// <summary>
            /// Value requested in query Take
            /// </summary>
            public int requestedTake { get; set; }
            /// <summary>
            /// Total number of available entities
            /// </summary>
            public int entireCount { get; set; }
        }
    }
}
