namespace alleBex
{
    /// <summary>
    /// The outcome of one offset or alignment step: its status and, for a failure, the message
    /// that explains it. Two outcomes with the same status and message are equal.
    /// </summary>
    internal sealed record EquatableItem(RunStatus Status, string Message);
}
