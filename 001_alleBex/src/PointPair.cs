namespace alleBex
{
    /// <summary>
    /// A point kept together with a value worked out from it, such as its projection onto an
    /// axis, so filters can test the derived value and still hand back the original point.
    /// </summary>
    internal sealed class PointPair<TFirst, TSecond>
    {
        private readonly TFirst first;

        private readonly TSecond second;

        public PointPair(TFirst first, TSecond second)
        {
            this.first = first;
            this.second = second;
        }

        public TFirst First => first;

        public TSecond Second => second;
    }
}
