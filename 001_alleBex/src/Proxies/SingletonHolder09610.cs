namespace alleBex
{
    internal static class SingletonHolder09610
    {
        // The one session setting that lets a key finish a pick: whether Enter may end a selection.
        internal static Setting<bool> GetCurrent() => ElementPicker.AllowEnterKeyFinishInSelection;
    }
}
