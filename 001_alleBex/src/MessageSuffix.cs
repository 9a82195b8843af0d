namespace alleBex
{
    /// <summary>
    /// The closing sentence of the message that asks before the records of a grid are replaced by
    /// the ones read from a file (ControlExtensions.ImportFileRecords).
    /// </summary>
    internal sealed class MessageSuffix
    {
        public string Text => ExtensionResources.ReplaceRecordsMessageSuffix;
    }
}
