/*
 * Thin generic wrappers over System.Enum for parsing names and listing the values and names of an
 * enum type.
 */
using System;

namespace alleBex;

internal static class EnumHelper
{
	public static ElementType2 ParseEnum<ElementType2>(string value) where ElementType2 : Enum
	{
		// The match ignores case, and an unknown name throws ArgumentException.
		return (ElementType2)Enum.Parse(typeof(ElementType2), value, ignoreCase: true);
	}

	public static ElementType2[] GetValues<ElementType2>() where ElementType2 : Enum
	{
		return (ElementType2[])Enum.GetValues(typeof(ElementType2));
	}

	public static string[] GetNames<ElementType2>() where ElementType2 : Enum
	{
		return Enum.GetNames(typeof(ElementType2));
	}

	public static string GetName<ElementType2>(int value) where ElementType2 : Enum
	{
		return Enum.GetName(typeof(ElementType2), value);
	}

	public static int ParseValue<ElementType2>(string value) where ElementType2 : Enum
	{
		return ParseValue<ElementType2, int>(value);
	}

	public static TResult ParseValue<ElementType2, TResult>(string value) where ElementType2 : Enum
	{
		// This parse is case-sensitive, and the unboxing cast succeeds only when TResult is the
		// enum itself or its exact underlying type.
		return (TResult)Enum.Parse(typeof(ElementType2), value);
	}
}
