namespace alleBex
{
    /// <summary>
    /// Marks the add-in's own configuration objects and the forms that edit them, as the
    /// configuration code hands them around.
    /// </summary>
    internal interface IRevitAddInForm
    {
    }
}
