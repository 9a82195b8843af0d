namespace alleBex
{
    /// <summary>
    /// A location paired with a value measured at it (a distance or a projection along a
    /// direction), for ordering locations by that value.
    /// </summary>
    internal sealed class LocationDirection<TLocation, TValue>
    {
        public LocationDirection(TLocation location, TValue value)
        {
            Location = location;
            Value = value;
        }

        public TLocation Location { get; }

        public TValue Value { get; }
    }
}
