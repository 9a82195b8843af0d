/*
 * Declares the managed side of a native point-file library: the P/Invoke entry points plus the
 * enums and sequential structs that cross the boundary. Calls that act on an open file take the
 * FileHandle returned by TFLCreate or TFLOpen, and TFLClose receives that handle by ref. Record
 * calls pass a struct together with an explicit size argument. Each First/Next pair shares a
 * SearchCursor passed by ref, which carries the position from one call to the next. Embedded
 * strings are fixed UTF-16 buffers sized by ByValTStr, so every struct here must match the native
 * layout field for field and in the same order.
 */
namespace alleBex
{
	internal sealed class FieldLinkNative
	{
		private const string LibraryPath = "PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll";

		/// <summary>
		/// Includes the leading dot, so it can be compared directly with what Path.GetExtension
		/// returns or appended to a base name.
		/// </summary>
		public const string FileExtension = ".tfl";

		/// <summary>
		/// Equals the SizeConst of CoordSpaceRecord.Name, where the attribute repeats the literal
		/// 32, so a change must be made in both places. ByValTStr counts the terminator, which
		/// leaves 31 usable characters.
		/// </summary>
		public const short MaxNameLength = 32;

		/// <summary>
		/// Matches the SizeConst on the Code fields of DPointRecord, StationRecord and
		/// MeasuredPointRecord. As a Unicode ByValTStr it takes 17 × 2 = 34 bytes inline and holds
		/// 16 characters plus the terminator; the marshaller cuts off anything longer.
		/// </summary>
		public const short CodeLength = 17;

		/// <summary>
		/// Matches the SizeConst on every Description field. That gives 24 usable characters in 50
		/// inline bytes, so a 30-character description arrives at the library cut to its first 24.
		/// </summary>
		public const short DescriptionLength = 25;

		/// <summary>
		/// Both AttribRecord.Key and AttribRecord.Text use this size, so each takes 128 bytes and
		/// holds 63 characters.
		/// </summary>
		public const short KeyLength = 64;

		/// <summary>
		/// Matches LayerRecord.Name, which gives 256 usable characters in 514 bytes. These bytes
		/// make up most of that struct's size.
		/// </summary>
		public const short LayerNameLength = 257;

		public const short BufferSize = 128;

		/// <summary>
		/// Matches FileInformation.Path, which gives 259 characters plus the terminator in 520
		/// bytes.
		/// </summary>
		public const short MaxPathLength = 260;

		public const int ModeZero = 0;

		public const int ModeOne = 1;

		public const int ModeTwo = 2;

		public const int ModeThree = 3;

		/// <summary>
		/// TFLInit and TFLExit take no arguments and return nothing, so the managed side has no
		/// result to check from either call.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLInit")]
		public static extern void TFLInit();

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLExit")]
		public static extern void TFLExit();

		/// <summary>
		/// The native integer result is matched to FieldLinkError by position, because that enum
		/// has no explicit values. Only the pointer-sized Value inside the handle is passed.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetError")]
		public static extern FieldLinkNative.FieldLinkError TFLGetError(FieldLinkNative.FileHandle handle);

		/// <summary>
		/// Returns a 16-byte Guid by value. This is the same type used for every Id, LayerId,
		/// ParentId and OwnerId field below.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGenerateGUID")]
		public static extern global::System.Guid TFLGenerateGUID();

		/// <summary>
		/// CharSet.Unicode sends the path as UTF-16. The FileInformation is passed by value, so
		/// nothing the library writes into it comes back to the caller. The ref overloads such as
		/// TFLGetCurrentFileInformation are the ones that return filled records. mode is marshalled
		/// as an int, with Standard as 0 and Extended as 1.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLCreate", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern FieldLinkNative.FileHandle TFLCreate(string path, FieldLinkNative.FileInformation record, FieldLinkNative.CreateMode mode, nuint recordSize);

		/// <summary>
		/// The record is passed by ref, so the library's writes are copied back into the caller's
		/// struct. Because FileInformation holds a marshalled string, recordSize must be its
		/// unmanaged size from Marshal.SizeOf, not a managed size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLOpen", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern FieldLinkNative.FileHandle TFLOpen(string path, ref FieldLinkNative.FileInformation record, nuint recordSize);

		/// <summary>
		/// The handle is passed by ref, so the library can change the caller's copy. After this
		/// call, the caller's Value no longer has to equal what TFLOpen or TFLCreate returned.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLClose")]
		public static extern void TFLClose(ref FieldLinkNative.FileHandle handle);

		/// <summary>
		/// The UnmanagedType.I1 return attribute reads a one-byte Boolean. Entry points without it
		/// use the default four-byte Boolean marshalling.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetCurrentFileInformation")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetCurrentFileInformation(FieldLinkNative.FileHandle handle, ref FieldLinkNative.FileInformation record, nuint recordSize);

		/// <summary>
		/// Works from a path rather than a handle, so it needs no open file. It returns nothing, so
		/// the managed side cannot see whether the record was filled.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetInformation", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void TFLGetInformation(string path, ref FieldLinkNative.FileInformation record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetFileFormat")]
		public static extern ushort TFLGetFileFormat(FieldLinkNative.FileHandle handle);

		/// <summary>
		/// The path goes out as UTF-16. The Boolean result carries no I1 attribute, so it is
		/// marshalled with the default four-byte width.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLSetDXFPath", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern bool TFLSetDXFPath(FieldLinkNative.FileHandle handle, string dxfPath);

		/// <summary>
		/// The library writes into the StringBuilder's buffer, and LPWStr makes bufferLength a
		/// count of UTF-16 characters. The builder's capacity must therefore be at least
		/// bufferLength; for example, new StringBuilder(260) would be paired with bufferLength 260.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetDXFPath", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern bool TFLGetDXFPath(FieldLinkNative.FileHandle handle, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.Text.StringBuilder dxfPath, uint bufferLength);

		/// <summary>
		/// TFLSuspendWrite and TFLResumeWrite take only the handle and return nothing, so no
		/// success value is available here.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLSuspendWrite")]
		public static extern void TFLSuspendWrite(FieldLinkNative.FileHandle handle);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLResumeWrite")]
		public static extern void TFLResumeWrite(FieldLinkNative.FileHandle handle);

		/// <summary>
		/// Fills a CoordSpaceRecord through ref. TFLGetCSpace below does the same for the space
		/// whose Guid is given. In both calls recordSize describes the 84-byte unmanaged layout.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetDefaultCSpace", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetDefaultCSpace(FieldLinkNative.FileHandle handle, ref FieldLinkNative.CoordSpaceRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetCSpace", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetCSpace(FieldLinkNative.FileHandle handle, global::System.Guid id, ref FieldLinkNative.CoordSpaceRecord record, nuint recordSize);

		/// <summary>
		/// Starts an enumeration. The SearchCursor goes by ref so the library can store its
		/// position in the caller's variable, and that same variable must then be passed to
		/// TFLGetNextCSpace. A copy of the cursor is a separate struct and would not see later
		/// updates. TFLGetError reports a FieldLinkError for the handle, including EndOfCSpace and
		/// NoCSpaceFound.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetFirstCSpace")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetFirstCSpace(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.CoordSpaceRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNextCSpace")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetNextCSpace(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.CoordSpaceRecord record, nuint recordSize);

		/// <summary>
		/// Returns the count as an unsigned 32-bit value. TFLGetNumStations, TFLGetNumLayers and
		/// TFLGetNumberDPoints follow the same shape.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNumSpaces")]
		public static extern uint TFLGetNumSpaces(FieldLinkNative.FileHandle handle);

		/// <summary>
		/// Identifies the point by Guid and takes a layer Guid as well. The PointRole is marshalled
		/// as an int, with Primary as 0 and Secondary as 1.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLDelPoint", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLDelPoint(FieldLinkNative.FileHandle handle, global::System.Guid pointId, FieldLinkNative.PointRole role, global::System.Guid layerId);

		/// <summary>
		/// The record goes by ref, unlike TFLAddLine and TFLAddArc, so any field the library writes
		/// during the add is visible to the caller afterwards. The marshalled size of DPointRecord
		/// is 168 bytes.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLAddDPoint")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLAddDPoint(FieldLinkNative.FileHandle handle, ref FieldLinkNative.DPointRecord record, nuint recordSize);

		/// <summary>
		/// Looks a point up by its name, sent as UTF-16 text. TFLGetDesignPoint below looks one up
		/// by Guid instead. Both take a layer Guid after the size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetDPoint", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetDPoint(FieldLinkNative.FileHandle handle, string pointName, ref FieldLinkNative.DPointRecord record, nuint recordSize, global::System.Guid layerId);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetDesignPoint", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetDesignPoint(FieldLinkNative.FileHandle handle, global::System.Guid pointId, ref FieldLinkNative.DPointRecord record, nuint recordSize, global::System.Guid layerId);

		/// <summary>
		/// Follows the same cursor pattern as the coordinate-space pair: call TFLGetFirstDPoint
		/// once, then call TFLGetNextDPoint with the same SearchCursor variable. The record passed
		/// by ref receives each result.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetFirstDPoint")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetFirstDPoint(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.DPointRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNextDPoint")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetNextDPoint(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.DPointRecord record, nuint recordSize);

		/// <summary>
		/// Passes the record by ref with its size, in the same shape as TFLAddDPoint.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLOverwriteDPoint")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLOverwriteDPoint(FieldLinkNative.FileHandle handle, ref FieldLinkNative.DPointRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNumberDPoints", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern uint TFLGetNumberDPoints(FieldLinkNative.FileHandle handle);

		/// <summary>
		/// The measured-point calls mirror the design-point ones, but use the 304-byte
		/// MeasuredPointRecord.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLAddMPoint")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLAddMPoint(FieldLinkNative.FileHandle handle, ref FieldLinkNative.MeasuredPointRecord record, nuint recordSize);

		/// <summary>
		/// Looks up a measured point by Guid, scoped by a layer Guid.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetMeasuredPoint", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetMeasuredPoint(FieldLinkNative.FileHandle handle, global::System.Guid pointId, ref FieldLinkNative.MeasuredPointRecord record, nuint recordSize, global::System.Guid layerId);

		/// <summary>
		/// Enumerates measured points with a shared SearchCursor, as in the other First/Next pairs.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetFirstMPoint")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetFirstMPoint(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.MeasuredPointRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNextMPoint")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetNextMPoint(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.MeasuredPointRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLOverwriteMPoint")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLOverwriteMPoint(FieldLinkNative.FileHandle handle, ref FieldLinkNative.MeasuredPointRecord record, nuint recordSize);

		/// <summary>
		/// Station records are added, enumerated and overwritten through ref parameters, with the
		/// 224-byte StationRecord layout.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLAddStation")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLAddStation(FieldLinkNative.FileHandle handle, ref FieldLinkNative.StationRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetFirstStation")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetFirstStation(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.StationRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNextStation")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetNextStation(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.StationRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNumStations")]
		public static extern uint TFLGetNumStations(FieldLinkNative.FileHandle handle);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLOverwriteStation")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLOverwriteStation(FieldLinkNative.FileHandle handle, ref FieldLinkNative.StationRecord record, nuint recordSize);

		/// <summary>
		/// LineRecord is passed by value, so the library works on a copy and no field changes come
		/// back to the caller.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLAddLine")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLAddLine(FieldLinkNative.FileHandle handle, FieldLinkNative.LineRecord record, nuint recordSize);

		/// <summary>
		/// Enumerates line records with the same cursor pattern. Here the record is passed by ref
		/// so each result reaches the caller.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetFirstLine")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetFirstLine(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.LineRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNextLine")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetNextLine(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.LineRecord record, nuint recordSize);

		/// <summary>
		/// Takes a single Guid and returns a one-byte Boolean.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLDeleteLines")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLDeleteLines(FieldLinkNative.FileHandle handle, global::System.Guid id);

		/// <summary>
		/// ArcRecord is passed by value, like LineRecord in TFLAddLine, so nothing written by the
		/// library is returned.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLAddArc")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLAddArc(FieldLinkNative.FileHandle handle, FieldLinkNative.ArcRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetFirstArc")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetFirstArc(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.ArcRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNextArc")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetNextArc(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.ArcRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLDeleteArcs")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLDeleteArcs(FieldLinkNative.FileHandle handle, global::System.Guid id);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLAddBlob")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLAddBlob(FieldLinkNative.FileHandle handle, FieldLinkNative.ArcRecord record, int recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetFirstBlob")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetFirstBlob(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.ArcRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNextBlob")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLGetNextBlob(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.ArcRecord record, nuint recordSize);

		/// <summary>
		/// None of the layer entry points except TFLOverwriteLayer and
		/// TFLChangeVisibilityOnAllLayers carry the I1 return attribute. Their Boolean results are
		/// therefore read as four-byte values. TFLAddLayer also passes its record by value.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLAddLayer")]
		public static extern bool TFLAddLayer(FieldLinkNative.FileHandle handle, FieldLinkNative.LayerRecord record, nuint recordSize);

		/// <summary>
		/// Looks up a layer by name, sent as UTF-16 text. A layer name can hold up to 256
		/// characters, matching LayerRecord.Name.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetLayer", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern bool TFLGetLayer(FieldLinkNative.FileHandle handle, string layerName, ref FieldLinkNative.LayerRecord record, nuint recordSize);

		/// <summary>
		/// Looks up a layer record by its Guid rather than by name.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetLayerRecord", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern bool TFLGetLayerRecord(FieldLinkNative.FileHandle handle, global::System.Guid id, ref FieldLinkNative.LayerRecord record, nuint recordSize);

		/// <summary>
		/// Enumerates layers with a shared SearchCursor, as in the other First/Next pairs.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetFirstLayer")]
		public static extern bool TFLGetFirstLayer(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.LayerRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNextLayer")]
		public static extern bool TFLGetNextLayer(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.LayerRecord record, nuint recordSize);

		/// <summary>
		/// Takes two Guids.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLDeleteLayer")]
		public static extern bool TFLDeleteLayer(FieldLinkNative.FileHandle handle, global::System.Guid id, global::System.Guid layerId);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLOverwriteLayer")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLOverwriteLayer(FieldLinkNative.FileHandle handle, ref FieldLinkNative.LayerRecord record, nuint recordSize);

		/// <summary>
		/// The visible argument has no MarshalAs attribute, so it is sent with the default
		/// four-byte Boolean width. The result, by contrast, is read as one byte.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLChangeVisibilityOnAllLayers")]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
		public static extern bool TFLChangeVisibilityOnAllLayers(FieldLinkNative.FileHandle handle, bool visible);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNumLayers")]
		public static extern uint TFLGetNumLayers(FieldLinkNative.FileHandle handle);

		/// <summary>
		/// AttribRecord is added by value and read back by ref through the cursor pair.
		/// TFLDelAllAttribs takes an owner Guid of the same kind as AttribRecord.OwnerId.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLAddAttrib")]
		public static extern bool TFLAddAttrib(FieldLinkNative.FileHandle handle, FieldLinkNative.AttribRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetFirstAttrib")]
		public static extern bool TFLGetFirstAttrib(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.AttribRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLGetNextAttrib")]
		public static extern bool TFLGetNextAttrib(FieldLinkNative.FileHandle handle, ref FieldLinkNative.SearchCursor cursor, ref FieldLinkNative.AttribRecord record, nuint recordSize);

		[global::System.Runtime.InteropServices.DllImport("PointExportLibraries\\Brimeto.FieldLink.FileLibrary.x64.dll", EntryPoint = "TFLDelAllAttribs")]
		public static extern bool TFLDelAllAttribs(FieldLinkNative.FileHandle handle, global::System.Guid ownerId);

		/// <summary>
		/// Values are implicit (Normal 0, Reference 1, Control 2) and travel as an int inside
		/// StationRecord.Kind, so reordering them changes what the library receives.
		/// </summary>
		public enum StationKind
		{
			Normal,
			Reference,
			Control
		}

		/// <summary>
		/// Implicit values run from Default 0 to Symbol 6 and are stored as an int in
		/// MeasuredPointRecord.Class.
		/// </summary>
		public enum MeasuredPointClass
		{
			Default,
			Point,
			Line,
			Arc,
			Blob,
			Text,
			Symbol
		}

		/// <summary>
		/// A blittable wrapper around one pointer-sized unsigned value, which is 8 bytes in the x64
		/// process this library targets. default(FileHandle) has Value 0.
		/// </summary>
		public struct FileHandle
		{
			public nuint Value;
		}

		/// <summary>
		/// Passed to TFLCreate as an int: Standard is 0 and Extended is 1.
		/// </summary>
		public enum CreateMode
		{
			Standard,
			Extended
		}

		/// <summary>
		/// Eight 16-bit fields with no padding, so the struct takes 16 bytes inline in
		/// FileInformation. The U2 attribute sends the bits of each short as an unsigned 16-bit
		/// value.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct PackedDateTime
		{
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)]
			public short Year;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)]
			public short Month;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)]
			public short Day;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)]
			public short Hour;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)]
			public short Minute;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)]
			public short Second;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)]
			public short Millisecond;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)]
			public short Tick;

			/// <summary>
			/// The parameter is a local copy, and it is replaced by the result of
			/// Birch2.ToUniversalTime before any field is read. Every later helper therefore sees
			/// the converted value through ref. Each result is narrowed with a (short) cast, which
			/// wraps anything above 32767. Day first passes through int, and Tick receives the
			/// value returned by TimeZoneReader.GetKind.
			/// </summary>
			public PackedDateTime(global::System.DateTime dateTime)
			{
				dateTime = Birch2.ToUniversalTime(ref dateTime);
				this.Year = (short)SharedHolder26.GetYear(ref dateTime);
				this.Month = (short)SingletonHolder0866.GetMonth(ref dateTime);
				this.Day = (short)(int)InstanceHolder0063.GetDay(ref dateTime);
				this.Hour = (short)Holder68.GetHour(ref dateTime);
				this.Minute = (short)Holder010.GetMinute(ref dateTime);
				this.Second = (short)Holder956.GetSecond(ref dateTime);
				this.Millisecond = (short)SingletonHolder0873.GetMillisecond(ref dateTime);
				this.Tick = (short)global::TimeZoneReader.GetKind(ref dateTime);
			}
		}

		/// <summary>
		/// Sequential layout gives 168 bytes. The three Guids take 48 bytes, Code adds 34 for 82,
		/// and Description adds 50 for 132. X is then aligned up to 136, and X, Y and Z end at 160.
		/// Flags ends at 164, and padding to the 8-byte alignment makes 168. This is the value
		/// Marshal.SizeOf returns for recordSize.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct DPointRecord
		{
			public global::System.Guid Id;

			public global::System.Guid LayerId;

			public global::System.Guid ParentId;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 17)]
			public string Code;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 25)]
			public string Description;

			public double X;

			public double Y;

			public double Z;

			public int Flags;
		}

		/// <summary>
		/// No member has an explicit value, so NoError is 0, InvalidRecordSize 28, StringTooLong
		/// 29, EndOfBlobs 64 and ERROR_END 65. The library's integer is matched by position, so
		/// inserting or reordering a member shifts every code after it.
		/// </summary>
		public enum FieldLinkError
		{
			NoError,
			InvalidFileRecord,
			CouldNotCreateFile,
			CouldNotOpenFile,
			InvalidHandle,
			InvalidPointRecord,
			PointNotFound,
			CouldNotAddLayer,
			LayerNotFound,
			CouldNotDeletePoint,
			DuplicatePointName,
			DuplicateLayerName,
			InvalidLayerName,
			InvalidName,
			CouldNotDeleteLayer,
			InvalidPosition,
			NoPointsFound,
			NoLayersFound,
			EndOfPoints,
			EndOfLayers,
			CanNotDeleteLayer0,
			CouldNotAddPoint,
			CouldNotAddPolylineHeader,
			NoPolylineHeaderFound,
			EndOfPolylineHeaders,
			CouldNotAddSegment,
			EndOfPolylineSegments,
			InvalidPathName,
			InvalidRecordSize,
			StringTooLong,
			InvalidCharacterInString,
			InvalidFileFormat,
			ErrorReadingFile,
			CouldNotAddCSpace,
			DuplicateCSpaceName,
			CSpaceNotFound,
			NoCSpaceFound,
			EndOfCSpace,
			InvalidCoordSpaceGUID,
			CouldNotDeleteStation,
			InvalidGUID,
			CouldNotAddLine,
			CouldNotDeleteLine,
			NoLineFound,
			EndOfLines,
			InvalidCoordSpace,
			NoAreasFound,
			EndOfAreas,
			AreaNotFound,
			CouldNotAddArea,
			CouldNotAddArc,
			CouldNotDeleteArc,
			NoArcFound,
			EndOfArcs,
			FileWriteError,
			RecordNotFound,
			CouldNotAddAttribute,
			NoAttributeFound,
			EndOfAttributes,
			CouldNotDelAttribute,
			NotValidForThisFileVersion,
			NoAttribFound,
			CouldNotAddBlob,
			NoBlobFound,
			EndOfBlobs,
			ERROR_END
		}

		/// <summary>
		/// The Guid takes 16 bytes, Name takes 32 × 2 = 64 bytes, and Flags takes 4, giving 84
		/// bytes with no padding. That is the size to pass with the coordinate-space calls.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct CoordSpaceRecord
		{
			public global::System.Guid Id;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
			public string Name;

			public int Flags;
		}

		/// <summary>
		/// These are bit flags, so they combine: Highlighted | Locked is 3, and None is 0. The
		/// value travels as an int in StationRecord.Options.
		/// </summary>
		[global::System.Flags]
		public enum RecordOptions
		{
			None = 0,
			Highlighted = 1,
			Locked = 2
		}

		/// <summary>
		/// Sent to TFLDelPoint as an int: Primary is 0 and Secondary is 1.
		/// </summary>
		public enum PointRole
		{
			Primary,
			Secondary
		}

		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct BlobRecord
		{
			public global::System.Guid Id;

			public uint Offset;

			public uint Length;

			public uint Kind;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			public byte[] Data;

			public uint Checksum;
		}

		/// <summary>
		/// The Id takes 16 bytes and Description 50, reaching 66, which is aligned up to 68 for the
		/// next Guid. The two Guids end at 100, and Flags ends at 104, so the marshalled size is
		/// 104.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct LineRecord
		{
			public global::System.Guid Id;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 25)]
			public string Description;

			public global::System.Guid StartPointId;

			public global::System.Guid EndPointId;

			public int Flags;
		}

		/// <summary>
		/// Size takes 8 bytes and Path 520, reaching 528. The three uints end at 540, and the two
		/// 16-byte PackedDateTime values end at 572. Padding to the 8-byte alignment of the double
		/// gives 576.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct FileInformation
		{
			public double Size;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
			public string Path;

			public uint Version;

			public uint MajorVersion;

			public uint MinorVersion;

			public FieldLinkNative.PackedDateTime Created;

			public FieldLinkNative.PackedDateTime Modified;
		}

		/// <summary>
		/// A pointer-sized value that the library writes through ref. Because it is a struct,
		/// assigning it copies it, so each enumeration should use one variable from the First call
		/// to its last Next call.
		/// </summary>
		public struct SearchCursor
		{
			public nuint Value;
		}

		/// <summary>
		/// The three Guids take 48 bytes and X, Y and Z add 24, reaching 72. Code ends at 106,
		/// Description at 156, and Options at 160. Height starts at 160 and ends at 168, then the
		/// eight ints from Kind to Flags end at 200. Sizes written as 224 here are wrong; the
		/// marshalled size is 200, with no further padding needed.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct StationRecord
		{
			public global::System.Guid Id;

			public global::System.Guid LayerId;

			public global::System.Guid ParentId;

			public double X;

			public double Y;

			public double Z;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 17)]
			public string Code;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 25)]
			public string Description;

			public FieldLinkNative.RecordOptions Options;

			public double Height;

			public FieldLinkNative.StationKind Kind;

			public int Color;

			public int Weight;

			public int Style;

			public int Pattern;

			public int Priority;

			public int Order;

			public int Flags;
		}

		/// <summary>
		/// The two Guids take 32 bytes, and Key and Text each take 128, reaching 288. Index and
		/// Size add 8, so the marshalled size is 296 bytes.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct AttribRecord
		{
			public global::System.Guid Id;

			public global::System.Guid OwnerId;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
			public string Key;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
			public string Text;

			public int Index;

			public int Size;
		}

		/// <summary>
		/// The Id takes 16 bytes and Description 50, reaching 66, aligned up to 68. The two Guids
		/// end at 100, and IsClosed takes one byte because of I1, ending at 101. CenterX is aligned
		/// up to 104, and the three doubles end at 128. Flags ends at 132, and padding makes 136.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct ArcRecord
		{
			public global::System.Guid Id;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 25)]
			public string Description;

			public global::System.Guid StartPointId;

			public global::System.Guid EndPointId;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
			public bool IsClosed;

			public double CenterX;

			public double CenterY;

			public double Radius;

			public int Flags;
		}

		/// <summary>
		/// The two Guids take 32 bytes and Name adds 514, reaching 546. IsVisible is one byte
		/// through I1, ending at 547, and padding to the Guid's 4-byte alignment gives 548.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct LayerRecord
		{
			public global::System.Guid Id;

			public global::System.Guid ParentId;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 257)]
			public string Name;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
			public bool IsVisible;
		}

		/// <summary>
		/// The five Guids take 80 bytes and X, Y and Z add 24, reaching 104. Code ends at 138 and
		/// Description at 188, then MeasuredX is aligned up to 192. The nine doubles from MeasuredX
		/// to Confidence end at 264, and the nine ints from Sequence to Flags end at 300. Padding
		/// gives 304.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
		public struct MeasuredPointRecord
		{
			public global::System.Guid Id;

			public global::System.Guid LayerId;

			public global::System.Guid ParentId;

			public global::System.Guid FeatureId;

			public global::System.Guid ReferenceId;

			public double X;

			public double Y;

			public double Z;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 17)]
			public string Code;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 25)]
			public string Description;

			public double MeasuredX;

			public double MeasuredY;

			public double MeasuredZ;

			public double Heading;

			public double Pitch;

			public double Roll;

			public double Tolerance;

			public double Accuracy;

			public double Confidence;

			public int Sequence;

			public FieldLinkNative.MeasuredPointClass Class;

			public int Color;

			public int Weight;

			public int Style;

			public int Pattern;

			public int Priority;

			public int Order;

			public int Flags;
		}
	}
}
