using System;

// Called as global::TimeZoneReader, so it is declared outside the alleBex namespace.
internal static class TimeZoneReader
{
    internal static DateTimeKind eca1be15dda8420c2373091f2099d2567d0(ref DateTime dateTime) => dateTime.Kind;
}
