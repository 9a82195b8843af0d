namespace alleBex
{
    /// <summary>
    /// Which kind of MEP curve an updated element is, for choosing the size parameter that
    /// SystemFamilyParameterUpdater reads; None leaves the element untouched.
    /// </summary>
    internal enum SystemTypeToAssign
    {
        None,
        Pipe,
        FlexPipe,
        Duct,
        FlexDuct
    }
}
