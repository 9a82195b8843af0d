/*
 * Exposes UpdateNotifier's LastNotificationTime setting, which is typed to hold a DateTime.
 */
using System;

namespace alleBex
{
    internal static class Host045
    {
        internal static Setting<DateTime> Invoke() => UpdateNotifier.LastNotificationTime;
    }
}
