/*
 * Defines combinable read/write access flags and a container-kind enumeration.
 */
using System;

namespace alleBex
{
	[Flags]
	internal enum AccessFlags
	{
		None = 0,
		Read = 1,
		/// <summary>
		/// Distinct bits, so Read | Write equals 3.
		/// </summary>
		Write = 2
	}
	internal enum ContainerKind
	{
		None,
		Object,
		Array,
		Constructor
	}
}
