/*
 * Holds a conduit standard and size as an immutable value. It formats that value as plain text or,
 * using a Revit document, as display text, and it supplies equality and hashing so instances can
 * be compared or used as keys.
 */
using System;

using Autodesk.Revit.DB;

namespace alleBex
{
	/// <summary>
	/// Value pairing a conduit standard with a size; equality compares the standard by ordinal
	/// equality and the size with a tolerance.
	/// </summary>
	internal readonly struct ConduitInfo : IEquatable<ConduitInfo>
	{
		private readonly string standard;

		private readonly double size;

		public ConduitInfo(string standard, double size)
		{
			this.standard = standard;
			this.size = size;
		}

		public string Standard => standard;

		public double Size => size;

		public override string ToString()
		{
			return MessageFormatter.Invoke(StringResource.ReadString(4837), Standard, Size);
		}

		public string GetDisplayName(Document document)
		{
			// The size is formatted through the document passed in, so the same value can read
			// differently in different documents.
			return SingletonHolder055.Invoke(RevitExtensions2.FormatLength(Size, document, SingletonHolder0173.Invoke(), ResourceData.ReadInt32(69884) != 0), StringResource.ReadString(1962), Standard);
		}

		public bool Equals(ConduitInfo other)
		{
			// Starts as null and is passed to NullableDoubleResetter before the comparison, so
			// IsAlmostEqual gets whatever tolerance that call leaves.
			double? tolerance = default(double?);
			// Full ordinal equality of the standards, so this check is symmetric.
			if (string.Equals(Standard, other.Standard, StringComparison.Ordinal))
			{
				double y = Size;
				double x = other.Size;
				NullableDoubleResetter.ResetNullableDouble(ref tolerance);
				return NumericExtensions.IsAlmostEqual(y, x, tolerance);
			}
			// Different standards never reach the size check; the result then comes from a stored
			// resource flag.
			return ResourceData.ReadInt32(69888) != 0;
		}

		public override bool Equals(object obj)
		{
			// Only a boxed ConduitInfo passes this check, so the cast below cannot fail.
			if (ConduitInfoTypeCheck.AsConduitInfo(obj) != null)
			{
				ConduitInfo other = (ConduitInfo)obj;
				return Equals(other);
			}
			return ResourceData.ReadInt32(69892) != 0;
		}

		public override int GetHashCode()
		{
			string standardText = Standard;
			int hash;
			// A null standard gets a stored constant instead of a string hash.
			if (standardText == null)
			{
				hash = ResourceData.ReadInt32(69896);
			}
			else
			{
				hash = SelfHolder1094.Call(standardText);
			}
			// The standard's hash is scaled by a stored factor before it is XORed with the size's
			// hash, so the two parts mix rather than cancel.
			int combined = hash * ResourceData.ReadInt32(69900);
			double sizeValue = Size;
			return combined ^ Holder19.Invoke(ref sizeValue);
		}
	}
}
