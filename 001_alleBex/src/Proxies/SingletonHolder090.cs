/*
 * Assigns a delegate that produces a string to
 * OpenHangerFamiliesConfigurationCommand.GetToolTipText.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder090
    {
        internal static void Invoke(Func<string> value) => OpenHangerFamiliesConfigurationCommand.GetToolTipText = value;
    }
}
