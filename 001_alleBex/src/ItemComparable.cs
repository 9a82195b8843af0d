/*
 * Represents a combination of a placement kind, a set of directions and a numeric offset, and
 * gives it value-style equality, hashing, text output, cloning and deconstruction. Equals and
 * GetHashCode use the same four inputs in the same order: the Holder1036 value of the instance,
 * then placement kind, directions and offset. Clone goes through the private copy constructor.
 * ToString relies on PrintMembers to write the members between its opening and closing text.
 */
using System;

namespace alleBex
{
	internal sealed class ItemComparable : IEquatable<ItemComparable>
	{
		public ItemComparable(PlacementKind placementType, Direction directions, double offset)
		{
			this.placementType = placementType;
			this.directions = directions;
			this.offset = offset;
		}

		/// <summary>
		/// Copies the three fields. Clone is its only caller in this class.
		/// </summary>
		private ItemComparable(ItemComparable original)
		{
			placementType = original.placementType;
			directions = original.directions;
			offset = original.offset;
		}

		private Type EqualityContract
		{
			get
			{
				return TypeResolver.Invoke(TypeHandleHolder.GetTypeHandle());
			}
		}

		public PlacementKind PlacementType
		{
			get
			{
				return placementType;
			}
			set
			{
				placementType = value;
			}
		}

		public Direction Directions
		{
			get
			{
				return directions;
			}
			set
			{
				directions = value;
			}
		}

		public double Offset
		{
			get
			{
				return offset;
			}
			set
			{
				offset = value;
			}
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = StringBuilderFactory.Invoke();
			NovaSlot.Call(builder, StringResource.ReadString(88572));
			NovaSlot.Call(builder, StringResource.ReadString(26071));
			// The first char is appended only when PrintMembers reports true, and the closing char
			// is appended in every case.
			if (this.PrintMembers(builder))
			{
				SentinelHolder1232.Call(builder, (char)ResourceData.ReadInt32(16916));
			}
			SentinelHolder1232.Call(builder, (char)ResourceData.ReadInt32(16920));
			return LookUpValueReader.Call(builder);
		}

		/// <summary>
		/// Appends three label and value pairs, and the values are the same ones Deconstruct hands
		/// out as placement type, directions and offset. The return value is read from
		/// ResourceData, not derived from the members.
		/// </summary>
		private bool PrintMembers(System.Text.StringBuilder builder)
		{
			Holder332.Invoke();
			NovaSlot.Call(builder, StringResource.ReadString(88601));
			NovaSlot.Call(builder, InstanceHolder29.Invoke(this).ToString());
			NovaSlot.Call(builder, StringResource.ReadString(88634));
			NovaSlot.Call(builder, Slot032.Invoke(this).ToString());
			NovaSlot.Call(builder, StringResource.ReadString(88665));
			NovaSlot.Call(builder, SingletonHolder1011.Invoke(this).ToString());
			return ResourceData.ReadInt32(16924) != 0;
		}

		public static bool Inequality(ItemComparable left, ItemComparable right)
		{
			// Turns the AreEqual outcome into 1 or 0 and compares it with an integer read from
			// ResourceData, so the answer depends on that stored value.
			return (ItemEqualityComparer.AreEqual(left, right) ? 1 : 0) == ResourceData.ReadInt32(16928);
		}

		public static bool Equality(ItemComparable left, ItemComparable right)
		{
			// No operators are declared here, so != is a reference comparison. A shared reference
			// or a null left returns a stored value without calling KestrelJetty.
			if (left != right)
			{
				if (left != null)
				{
					return KestrelJetty.Call(left, right);
				}
				return ResourceData.ReadInt32(16932) != 0;
			}
			return ResourceData.ReadInt32(16936) != 0;
		}

		public override int GetHashCode()
		{
			// Folds four hashes as ((h0 * m1 + h1) * m2 + h2) * m3 + h3, where h0 comes from the
			// Holder1036 value and m1 to m3 are read from ResourceData. Int arithmetic wraps on
			// overflow in an unchecked context.
			return ((SingletonHolder0536.Call(TypeComparerHolder.Invoke(), Holder1036.Invoke(this)) * ResourceData.ReadInt32(16940) + PlacementKindHasher.Call(HolderCharlieFive.Invoke(), placementType)) * ResourceData.ReadInt32(16944) + DirectionHasher.Call(DuskyIslandHolder.Invoke(), directions)) * ResourceData.ReadInt32(16948) + Jade3.Call(SharedHolder342.Invoke(), offset);
		}

		public override bool Equals(object obj)
		{
			// obj is first converted with NumberingOptionCaster.AsNumberingOption, then compared
			// through KestrelJetty.
			return KestrelJetty.Invoke(this, NumberingOptionCaster.AsNumberingOption(obj));
		}

		public bool Equals(ItemComparable other)
		{
			if (this != other)
			{
				// Checks stop at the first mismatch, in this order: Holder1036 value, placement
				// type, directions. Offset supplies the final result.
				if (other != null && ObjectEquality.Invoke(Holder1036.Invoke(this), Holder1036.Call(other)) && SelfInstanceHolder01.Call(HolderCharlieFive.Invoke(), placementType, other.placementType) && Holder13.Call(DuskyIslandHolder.Invoke(), directions, other.directions))
				{
					return SingletonHolder0626.Call(SharedHolder342.Invoke(), offset, other.offset);
				}
				return ResourceData.ReadInt32(16952) != 0;
			}
			return ResourceData.ReadInt32(16956) != 0;
		}

		public ItemComparable Clone()
		{
			return new ItemComparable(this);
		}

		public void Deconstruct(out PlacementKind placementType, out Direction directions, out double offset)
		{
			placementType = InstanceHolder29.Invoke(this);
			directions = Slot032.Invoke(this);
			offset = SingletonHolder1011.Invoke(this);
		}

		private PlacementKind placementType;

		private Direction directions;

		private double offset;
	}
}
