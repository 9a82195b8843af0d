using System.Management.Automation.Runspaces;

namespace alleBex
{
    internal static class InstanceHolder0523
    {
        /// <summary>
        /// Builds a runspace variable entry; it takes effect only once it is added to an initial
        /// session state.
        /// </summary>
        internal static SessionStateVariableEntry Get(string name, object value, string description) => new SessionStateVariableEntry(name, value, description);
    }
}
