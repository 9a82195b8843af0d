namespace System
{
    /// <summary>
    /// An index into a sequence, counted from its start or from its end (^1 is the last item).
    /// .NET Framework 4.8 has no such type; the compiler needs it for list patterns and from-end
    /// indexes, so the add-in declares it for itself.
    /// </summary>
    internal readonly struct Index : IEquatable<Index>
    {
        private readonly int value;

        public Index(int value, bool fromEnd = false)
        {
            if (value < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(value), "The index must not be negative.");
            }
            this.value = fromEnd ? ~value : value;
        }

        private Index(int value, object _)
        {
            this.value = value;
        }

        public static Index Start => new Index(0, (object)null);

        public static Index End => new Index(~0, (object)null);

        public int Value => value < 0 ? ~value : value;

        public bool IsFromEnd => value < 0;

        public static Index FromStart(int value) => new Index(value);

        public static Index FromEnd(int value) => new Index(value, true);

        /// <summary>
        /// The offset from the start of a sequence of the given length.
        /// </summary>
        public int GetOffset(int length) => IsFromEnd ? length + value + 1 : value;

        public static implicit operator Index(int value) => FromStart(value);

        public bool Equals(Index other) => value == other.value;

        public override bool Equals(object obj) => obj is Index other && Equals(other);

        public override int GetHashCode() => value;

        public override string ToString() => IsFromEnd ? "^" + Value : Value.ToString();
    }
}
