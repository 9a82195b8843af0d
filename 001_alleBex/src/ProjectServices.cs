using Microsoft.VisualBasic.Devices;

namespace alleBex
{
    /// <summary>
    /// The machine services the late-bound workbook code reaches through, made once and shared.
    /// </summary>
    internal static class ProjectServices
    {
        private static Computer computer;

        internal static Computer Computer => computer ?? (computer = new Computer());
    }
}
