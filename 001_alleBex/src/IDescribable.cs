namespace alleBex
{
    /// <summary>
    /// An item that can say what it is, for the messages and task names that name it.
    /// </summary>
    internal interface IDescribable
    {
        string Description { get; }
    }
}
