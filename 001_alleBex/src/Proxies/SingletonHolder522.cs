/*
 * Returns UpdateNotifier.Settings, whose tuple holds an enabled flag, a check interval in hours,
 * an include-normal flag and the last notification time.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder522
    {
        internal static Setting<(bool Enabled, double CheckIntervalHours, bool IncludeNormal, DateTime LastNotified)> Invoke() => UpdateNotifier.Settings;
    }
}
