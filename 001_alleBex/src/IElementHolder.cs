namespace alleBex
{
    /// <summary>
    /// A row or record that stands for one Revit element, as the grid columns of
    /// ControlExtensions read their parameter values from it.
    /// </summary>
    internal interface IElementHolder<out T>
    {
        T Element { get; }
    }
}
