using System;
using System.Text;

namespace alleBex;

// Members of StringExtensions2 that first-commit callers use under names no piece defines and that
// no existing member stands for (/work/renames.md lists the names pointed at existing members).
internal static partial class StringExtensions2
{
	/// <summary>
	/// The text as Base64 of its UTF-8 bytes, the form in which texts are kept where only plain
	/// characters may go (EncodeText and DecodeBase64 are each other's reverse). Null gives an
	/// empty text.
	/// </summary>
	public static string EncodeText(this string value)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(value ?? string.Empty));
	}

	/// <summary>
	/// The text that EncodeText made the Base64 text from. Null or empty gives an empty text.
	/// </summary>
	// The flag is the plainest reading of an argument its callers hide: when it is true, text that
	// is no Base64 gives an empty text; otherwise it throws, as Convert does.
	public static string DecodeBase64(this string value, bool emptyIfInvalid)
	{
		if (string.IsNullOrEmpty(value))
		{
			return string.Empty;
		}
		try
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(value));
		}
		catch (FormatException) when (emptyIfInvalid)
		{
			return string.Empty;
		}
	}
}
