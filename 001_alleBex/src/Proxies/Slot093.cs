/*
 * Returns the NewIndex that a list-changed event reports.
 */
using System;

namespace alleBex
{
    internal static class Slot093
    {
        internal static int Invoke(System.ComponentModel.ListChangedEventArgs e) => e.NewIndex;
    }
}
