using System;

namespace alleBex.Core.Revit.Settings.Forms
{
    /// <summary>
    /// The configuration exchange file: the configurations exported together, each as its own XML.
    /// </summary>
    [Serializable]
    public sealed class SettingsBatchData
    {
        public Settings[] Settings { get; set; } = Array.Empty<Settings>();
    }

    /// <summary>
    /// One configuration of an exchange file: its name and its XML, which the receiver of its type
    /// reads back.
    /// </summary>
    [Serializable]
    public sealed class Settings
    {
        public string Name { get; set; }

        public string Data { get; set; }
    }
}
