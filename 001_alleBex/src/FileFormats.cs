/*
 * Named integer constants grouped as nested int-backed enums in a static holder class; each member
 * has an explicit value, so casting it to int yields exactly the listed number regardless of
 * declaration order.
 */
namespace alleBex
{
    internal static class FileFormats
    {
        public enum SaveFormat : int
        {
            /// <summary>
            /// -2147483648 equals int.MinValue, the lowest value the backing type allows.
            /// </summary>
            AutoDetermine = -2147483648,
            CSV = 6,
            Default = 51,
            Legacy = 39,
        }

        public enum ScanMode : int
        {
            None = 0,
            Any = -1,
        }

        public enum Alignment : int
        {
            Left = -4131,
            Right = -4152,
            Center = -4108,
        }

        public enum LineStyle : int
        {
            Upper = -4138,
            Single = 1,
            Double = 2,
            Quad = 4,
        }

        public enum Priority : int
        {
            Eighth = 8,
            Ninth = 9,
            Seventh = 7,
            Tenth = 10,
        }

        public enum Position : int
        {
            Highest = -4160,
            Lowest = -4107,
            /// <summary>
            /// Same value as Alignment.Center; the two compare equal only after casting to int.
            /// </summary>
            Middle = -4108,
        }

        public enum Toggle : int
        {
            First = 1,
            Second = 2,
        }

        public enum Kind : int
        {
            Automatic = -4142,
            Primary = 1,
            Stacked = 4119,
            Dashed = -4115,
            Dotted = -4118,
        }
    }
}
