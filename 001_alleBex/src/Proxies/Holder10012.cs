/*
 * Sets whether the selection filter button edit takes focus when Tab is pressed.
 */
namespace alleBex
{
    internal static class Holder10012
    {
        internal static void SetFlag(SelectionFilterButtonEdit editor, bool value) => editor.TabStop = value;
    }
}
