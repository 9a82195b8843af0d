namespace alleBex
{
    /// <summary>
    /// A button that a grid's toolbar offers: the name it is known by and the caption it shows.
    /// </summary>
    internal sealed class ToolbarCommand
    {
        public ToolbarCommand(string name, string caption)
        {
            Name = name;
            Caption = caption;
        }

        public string Name { get; }

        public string Caption { get; }
    }
}
