/*
 * Declares an internal attribute that takes one string argument.
 */
using System;

namespace alleBex
{
    internal class AssemblyInfoAttribute : Attribute
    {
        /// <summary>
        /// The string is discarded, and no field or property keeps it.
        /// </summary>
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
