/*
 * Reads the Result of an ElementPicker2 as a SelectionMode2 value.
 */
namespace alleBex
{
    internal static class Converter
    {
        internal static SelectionMode2 Invoke(ElementPicker2 picker) => picker.Result;
    }
}
