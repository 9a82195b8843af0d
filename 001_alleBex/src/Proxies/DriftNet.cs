/*
 * Stores the delegate held in SpoolManagerCommand.OpenSpoolConfiguration, which returns a
 * DialogResult.
 */
using System;
using System.Windows.Forms;

namespace alleBex
{
    internal static class DriftNet
    {
        internal static void Invoke(Func<DialogResult> value) => SpoolManagerCommand.OpenSpoolConfiguration = value;
    }
}
