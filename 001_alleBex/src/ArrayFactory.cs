namespace alleBex
{
    /// <summary>
    /// Makes one result from an array of items (SequenceIterators keeps the one that turns the
    /// enumerators of a zip into the error naming the shortest sequence).
    /// </summary>
    internal delegate TResult ArrayFactory<TItem, TResult>(TItem[] items);
}
