/*
 * Sets the Prompt text of an ElementPicker2, replacing the earlier prompt.
 */
namespace alleBex
{
    internal static class SingletonHolder1219
    {
        internal static void Call(ElementPicker2 picker, string prompt) => picker.Prompt = prompt;
    }
}
