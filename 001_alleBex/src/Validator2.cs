namespace alleBex
{
    /// <summary>
    /// Tests a value and gives a result for it, as the searches that stop on a match use it.
    /// </summary>
    internal delegate TResult Validator2<in T, out TResult>(T value);
}
