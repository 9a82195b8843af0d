/*
 * Empty attribute that marks properties, once each, and is inherited.
 */
using System;
using System.Windows.Forms;

namespace alleBex
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    internal sealed class PropertyMarkerAttribute : Attribute
    {
    }
}
