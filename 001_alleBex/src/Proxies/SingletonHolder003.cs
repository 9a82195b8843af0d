/*
 * Reads the Prompt text of the given ElementPicker2 and returns it.
 */
namespace alleBex
{
    internal static class SingletonHolder003
    {
        internal static string Invoke(ElementPicker2 picker) => picker.Prompt;
    }
}
