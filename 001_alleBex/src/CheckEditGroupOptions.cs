namespace alleBex
{
    /// <summary>
    /// How check boxes made one choice behave (ControlExtensions.AsRadioGroup); Default: checking
    /// one clears the others.
    /// </summary>
    internal enum CheckEditGroupOptions
    {
        Default,
    }
}
