/*
 * Extension helpers for strings and sequences: blank tests, fallbacks, token splitting, joining,
 * repeated enumeration, salted hashing to text, and a nested AesCipher that turns text into a
 * string of formatted cipher bytes and back again. Several methods share the blank check from
 * SingletonHolder1055. The cipher reuses FallbackIfEmpty, ToEncodedPath and HashWithSalt to build
 * a vector when none is given. Sizes, indexes, loop bounds, steps and flags come from ResourceData
 * and StringResource entries, so behavior changes live in those entries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace alleBex;

internal static partial class StringExtensions2
{

	public static bool IsBlank(this string value)
	{
		return SingletonHolder1055.Invoke(value);
	}

	/// <summary>
	/// Returns value unless the shared blank check reports it blank; fallback is returned as is,
	/// even if it is blank too.
	/// </summary>
	public static string FallbackIfEmpty(this string value, string fallback)
	{
		if (!SingletonHolder1055.Invoke(value)) {
			return value;
		}
		return fallback;
	}

	public static string[] SplitTokens(this string value, StringSplitOptions options = StringSplitOptions.RemoveEmptyEntries)
	{
		string text = value;
		// The array size and each slot index are resource values; the three strings written here
		// become the separators handed, with options, to the splitting helper.
		string[] separators = StringArrayFactory.CreateArray(ResourceData.ReadInt32(72196));
		separators[ResourceData.ReadInt32(72200)] = StringResource.ReadString(297221);
		separators[ResourceData.ReadInt32(72204)] = StringResource.ReadString(297226);
		separators[ResourceData.ReadInt32(72208)] = StringResource.ReadString(1973);
		return KappaBox.Call(text, separators, options);
	}

	public static string JoinWith<ElementType2>(this IEnumerable<ElementType2> source, string separator)
	{
		return string.Join(separator, source);
	}

	public static IEnumerable<ElementType2> Chunk<ElementType2>(this IEnumerable<ElementType2> source, int chunkSize)
	{
		// Passes run from a resource start value up to chunkSize with a resource step. Each pass
		// opens and disposes its own enumerator and yields every element, so source is enumerated
		// once per pass and must support being enumerated again.
		for (int index = ResourceData.ReadInt32(113376); index < chunkSize; index += ResourceData.ReadInt32(113396)) {
			using IEnumerator<ElementType2> enumerator = source.GetEnumerator();
			while (ViewFilter.Call(enumerator)) {
				ElementType2 current = enumerator.Current;
				yield return current;
			}
		}
	}

	public static string ToEncodedPath(this string value)
	{
		// Blank input returns an empty string without calling the encoding helpers.
		if (!SingletonHolder1055.Invoke(value)) {
			return BriskHarborHolder.Invoke(BasaltJetty.Call(FooterTextFormatter.Invoke(), SingletonHolder12112.Call(value)));
		}
		return "";
	}

	public static string HashWithSalt(this string value, string prefix = "", string suffix = "")
	{
		// prefix, value and suffix go to one helper in that order. The resulting bytes pass
		// through a second byte transform and are rendered by the same helper ToEncodedPath uses
		// for its output.
		byte[] b = SingletonHolder0517.Call(Holder26.Invoke(), SingletonHolder055.Invoke(prefix, value, suffix));
		b = SlotHolder0772.Invoke(SingletonHolder432.Invoke(), b);
		return BriskHarborHolder.Invoke(b);
	}

	public static bool TryGet<ElementType2>(Func<ElementType2> factory, out ElementType2 result)
	{
		try {
			result = factory();
			return ResourceData.ReadInt32(72228) != 0;
		} catch {
			result = default(ElementType2);
			return ResourceData.ReadInt32(72232) != 0;
		}
	}

	public static string Encrypt(this string value, string key, string vector = null)
	{
		return new AesCipher(value, key, vector).Encrypt();
	}

	public static string Decrypt(this string value, string key, string vector = null)
	{
		return new AesCipher(value, key, vector).Decrypt();
	}

	internal sealed class AesCipher
	{
		private readonly string text;

		private readonly string key;

		private readonly string vector;

		internal string Text => text;

		internal string Key => key;

		internal string Vector => vector;

		public AesCipher(string value, string key, string vector)
		{
			string text = value;
			// Null text is stored as an empty string, so Encrypt and Decrypt never receive null.
			if (value == null) {
				text = "";
			}
			this.text = text;
			// key is assigned before vector because the vector fallback below reads from this
			// instance, through the same accessor Encrypt uses for its key argument.
			this.key = RepeatToLength(key, ResourceData.ReadInt32(113340));
			// With no vector given, one is derived from that instance value through ToEncodedPath
			// and HashWithSalt, then fitted to a resource length.
			this.vector = RepeatToLength(StringExtensions2.FallbackIfEmpty(vector, StringExtensions2.HashWithSalt(StringExtensions2.ToEncodedPath(SingletonHolder1298.Call(ServiceHolder352.Invoke(this), ResourceData.ReadInt32(113344))), "", "")), ResourceData.ReadInt32(113348));
		}

		public string Encrypt()
		{
			using MemoryStream memoryStream = InstanceHolder764.Invoke();
			ASCIIEncoding aSCIIEncoding = SelfInstanceHolder23.Invoke();
			// Key and vector bytes come from the one ASCIIEncoding instance, and Decrypt builds
			// its transform the same way, so both directions use matching bytes.
			CryptoStream cryptoStream = BitmapCache.Invoke(memoryStream, InstanceHolder0479.Call(ColumnFreezeController.Invoke(), SingletonHolder0517.Call(aSCIIEncoding, ServiceHolder352.Invoke(this)), SingletonHolder0517.Call(aSCIIEncoding, StaticHolder083.Invoke(this))), (CryptoStreamMode)ResourceData.ReadInt32(113264));
			byte[] plainBytes = SingletonHolder0517.Call(Holder004.Invoke(), UploadQueue.Invoke(this));
			StaticHolder087.Call(cryptoStream, plainBytes, ResourceData.ReadInt32(113268), (int)ByteArrayLengthReader.GetLength(plainBytes));
			BlockFinisher.Call(cryptoStream);
			// The memory stream is repositioned before its whole length is copied into
			// cipherBytes.
			SharedHolder552.Call(memoryStream, ResourceData.ReadInt32(113272));
			byte[] cipherBytes = ByteArrayFactory.CreateByteArray((int)checked((nint)StaticHolder503.Call(memoryStream)));
			StreamBlockReader.Call(memoryStream, cipherBytes, ResourceData.ReadInt32(113276), (int)ByteArrayLengthReader.GetLength(cipherBytes));
			StringBuilder builder = StringBuilderFactory.Invoke();
			// The bound is inclusive, so the helper value must be the last valid index of
			// cipherBytes; each byte becomes one segment formatted with a resource format string.
			for (int i = ResourceData.ReadInt32(113280); i <= JetSlot.Call(cipherBytes, ResourceData.ReadInt32(113288)); i += ResourceData.ReadInt32(113284)) {
				ref byte reference = ref cipherBytes[i];
				NovaSlot.Call(builder, SingletonHolder76.Invoke(ref reference, StringResource.ReadString(383078)));
			}
			return LookUpValueReader.Call(builder);
		}

		public string Decrypt()
		{
			// Blank text leaves this empty array, which is still passed through the decrypting
			// stream.
			byte[] cipherBytes = Array.Empty<byte>();
			if (!SingletonHolder1055.Invoke(UploadQueue.Invoke(this))) {
				// The array length is the text length divided by a resource divisor. i walks the
				// text and j walks the array with separate steps; for non-blank text the do-while
				// runs at least once.
				cipherBytes = ByteArrayFactory.CreateByteArray(Slot023.Call(UploadQueue.Invoke(this)) / ResourceData.ReadInt32(113292));
				int i = ResourceData.ReadInt32(113296);
				int j = ResourceData.ReadInt32(113300);
				do {
					cipherBytes[j] = HolderMesa.Invoke(StringSlicer.Call(UploadQueue.Invoke(this), i, ResourceData.ReadInt32(113308)), (NumberStyles)ResourceData.ReadInt32(113312), CultureProvider.Invoke());
					j += ResourceData.ReadInt32(113304);
					i += ResourceData.ReadInt32(113316);
				} while (i < Slot023.Call(UploadQueue.Invoke(this)));
			}
			using MemoryStream memoryStream = InstanceHolder764.Invoke();
			ASCIIEncoding aSCIIEncoding = SelfInstanceHolder23.Invoke();
			CryptoStream cryptoStream = BitmapCache.Invoke(memoryStream, DecryptorFactory.Call(ColumnFreezeController.Invoke(), SingletonHolder0517.Call(aSCIIEncoding, ServiceHolder352.Invoke(this)), SingletonHolder0517.Call(aSCIIEncoding, StaticHolder083.Invoke(this))), (CryptoStreamMode)ResourceData.ReadInt32(113320));
			StaticHolder087.Call(cryptoStream, cipherBytes, ResourceData.ReadInt32(113324), (int)ByteArrayLengthReader.GetLength(cipherBytes));
			BlockFinisher.Call(cryptoStream);
			SharedHolder552.Call(memoryStream, ResourceData.ReadInt32(113328));
			byte[] plainBytes = ByteArrayFactory.CreateByteArray((int)checked((nint)StaticHolder503.Call(memoryStream)));
			StreamBlockReader.Call(memoryStream, plainBytes, ResourceData.ReadInt32(113332), (int)ByteArrayLengthReader.GetLength(plainBytes));
			// Holder004 also supplied the encoding for the plaintext in Encrypt, so both
			// directions decode text the same way.
			return SelfHolder14.Call(Holder004.Invoke(), plainBytes);
		}

		internal static string RepeatToLength(string value, int length)
		{
			// Each pass combines value with itself until its measured length reaches length; the
			// result is then sliced from a resource start index to exactly length.
			while (Slot023.Call(value) < length) {
				value = Canyon3.Invoke(value, value);
			}
			return StringSlicer.Call(value, ResourceData.ReadInt32(113336), length);
		}
	}
}
