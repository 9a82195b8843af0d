/*
 * Returns OpenHangerFamiliesConfigurationCommand.GetToolTipText as a Func<string>, to be called
 * later for the text.
 */
using System;

namespace alleBex
{
    internal static class Timber3
    {
        internal static Func<string> Get() => OpenHangerFamiliesConfigurationCommand.GetToolTipText;
    }
}
