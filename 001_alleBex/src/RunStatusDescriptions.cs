/*
 * Maps each run status to its user-facing text from the routing resources, as an extension method
 * on the status value.
 */
namespace alleBex
{
    /// <summary>
    /// The text shown for each outcome status of an offset or alignment step.
    /// </summary>
    internal static class RunStatusDescriptions
    {
        /// <summary>
        /// Being an extension method, callers write status.GetDescription(), and each listed status
        /// returns its own resource string.
        /// </summary>
        internal static string GetDescription(this RunStatus status)
        {
            switch (status)
            {
                case RunStatus.Success:
                    return RoutingResources.RunStatusSuccess;
                case RunStatus.ConfigError:
                    return RoutingResources.RunStatusConfigError;
                case RunStatus.MissingFamily:
                    return RoutingResources.RunStatusMissingFamily;
                case RunStatus.Thrown:
                    return RoutingResources.RunStatusThrown;
                case RunStatus.TryDifferentAngle:
                    return RoutingResources.RunStatusTryDifferentAngle;
                case RunStatus.RunOutOfAngle:
                    return RoutingResources.RunStatusRunOutOfAngle;
                // Any value not listed above, including a number cast to RunStatus, falls back to
                // the other-failure text instead of throwing.
                default:
                    return RoutingResources.RunStatusOtherFailure;
            }
        }
    }
}
