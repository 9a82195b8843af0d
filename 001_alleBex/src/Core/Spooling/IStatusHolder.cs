namespace alleBex.Core.Spooling
{
    /// <summary>
    /// Holds the status chosen for a spool or package.
    /// </summary>
    internal interface IStatusHolder
    {
        string Status { get; set; }
    }
}
