using System;

// Called as global::TimeZoneReader, so it is declared outside the alleBex namespace.
internal static class TimeZoneReader
{
    internal static DateTimeKind GetKind(ref DateTime dateTime) => dateTime.Kind;
}
