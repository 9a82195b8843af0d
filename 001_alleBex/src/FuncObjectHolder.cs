namespace alleBex
{
    /// <summary>
    /// The parameter the navigator buttons' commands are run with: the commands take none, so
    /// one shared object stands for it.
    /// </summary>
    internal sealed class FuncObjectHolder
    {
        private FuncObjectHolder()
        {
        }

        internal static FuncObjectHolder Instance { get; } = new FuncObjectHolder();
    }
}
