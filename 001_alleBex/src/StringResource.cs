namespace alleBex
{
    /// <summary>
    /// Reads the strings that the obfuscator hid in data of its own. That data is not part of this
    /// build, so every string reads as empty.
    /// </summary>
    internal static class StringResource
    {
        internal static string ReadString(int offset) => string.Empty;

        // Hidden strings that the intersection command (ColoredOutlineCommand.addin.cs) reads by
        // name; like the others they are not part of this build and read as empty.
        internal static string ВЫБЕРИТЕ_ЭЛЕМЕНТЫ => string.Empty;
        internal static string ВЫБОР_РЕЖИМА_ОТОБРАЖЕНИЯ => string.Empty;
        internal static string НАИМ_ДИАМЕТР_БИЗ_НАИМЕНОВАНИЕ => string.Empty;
        internal static string НАИМ_ДИАМЕТР_ОБРАБОТКА => string.Empty;
        internal static string НАИМ_ДИАМЕТР_ПЕРЕХОД => string.Empty;
        internal static string НАИМ_ПАРАМЕТР_4 => string.Empty;
        internal static string НАИМ_ПАРАМЕТР_5 => string.Empty;
        internal static string НАИМ_ПАРАМЕТР_6 => string.Empty;
        internal static string ОБРАБОТКА_ПЕРЕСЕЧЕНИЙ_ТРУБОПРОВОДОВ_1 => string.Empty;
        internal static string ОБРАБОТКА_ПЕРЕСЕЧЕНИЙ_ТРУБОПРОВОДОВ_2 => string.Empty;
        internal static string ОСНОВНОЙ_НА_ГРАФИКЕ => string.Empty;
        internal static string СИМВОЛ_ПЕРЕХОД_ПЕРЕСЕЧЕНИЕ => string.Empty;
    }
}
