/*
 * Stores a SelectionMode2 value in an ElementPicker2's Result property.
 */
namespace alleBex
{
    internal static class SingletonHolder12210
    {
        internal static void Invoke(ElementPicker2 picker, SelectionMode2 result) => picker.Result = result;
    }
}
