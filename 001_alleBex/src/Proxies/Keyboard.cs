using System.Windows.Input;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Keyboard
    {
        internal static void SetSizeWidth(UserFormConfigurationData configuration, int width) => configuration.SizeWidth = width;

        // Code in namespace alleBex that calls Keyboard.IsKeyDown means the WPF keyboard; this
        // class of the same name hides it there, so it hands the call on.
        internal static bool IsKeyDown(Key key) => System.Windows.Input.Keyboard.IsKeyDown(key);
    }
}
