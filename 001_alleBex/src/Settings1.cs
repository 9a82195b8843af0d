using alleBex.Core.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// The add-in's user settings that have no configuration form: the timing of the hot key
    /// prompt and whether it is shown.
    /// </summary>
    internal sealed class Settings1
    {
        private readonly Setting<HotKeySettings> hotKeySettings = new Setting<HotKeySettings>(nameof(HotKeySettings), createInstance: true);

        internal static Settings1 Default { get; } = new Settings1();

        internal HotKeySettings HotKeySettings => hotKeySettings.Value;
    }
}
