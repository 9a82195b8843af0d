/*
 * Subscribes a handler to a CheckEdit's CheckedChanged event. Each call adds another subscription,
 * so repeated calls make the handler fire repeatedly.
 */
using System;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder06511
    {
        internal static void Call(CheckEdit checkEdit, EventHandler handler) => checkEdit.CheckedChanged += handler;
    }
}
