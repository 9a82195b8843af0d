/*
 * Holds the per-sheet placement switches used by the view creators: whether number tags and
 * dimensions are placed, and which element ids number tags skip. The constructor fills the two
 * switches from resource data. ApplySheetSettings later overwrites all three from parameters of
 * the record's element, so values read before that call are only defaults.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex;

internal abstract class PlacementCommandBase : ViewportPlacement
{
	private HashSet<int> numberTagIgnoreIds;

	private bool placeNumberTags;

	private bool placeDimensions;

	/// <summary>
	/// Stays null until ApplySheetSettings runs, and the private setter means only this class
	/// replaces it.
	/// </summary>
	internal HashSet<int> NumberTagIgnoreIds
	{
		get
		{
			return numberTagIgnoreIds;
		}
		private set
		{
			numberTagIgnoreIds = value;
		}
	}

	internal bool PlaceNumberTags
	{
		get
		{
			return placeNumberTags;
		}
		private set
		{
			placeNumberTags = value;
		}
	}

	internal bool PlaceDimensions
	{
		get
		{
			return placeDimensions;
		}
		private set
		{
			placeDimensions = value;
		}
	}

	protected PlacementCommandBase()
	{
		placeNumberTags = ResourceData.ReadInt32(45820) != 0;
		placeDimensions = ResourceData.ReadInt32(45824) != 0;
	}

	internal override void ApplySheetSettings(AnnotationRecord record, Document document)
	{
		base.ApplySheetSettings(record, document);
		PlaceNumberTags = RevitExtensions2.GetParameterValueOrDefault<bool>((Element)StaticHolder852.Call(record), StringResource.ReadString(207518), ResourceData.ReadInt32(45788) != 0, (ParameterScope)ResourceData.ReadInt32(45792));
		PlaceDimensions = RevitExtensions2.GetParameterValueOrDefault<bool>((Element)StaticHolder852.Call(record), StringResource.ReadString(207539), ResourceData.ReadInt32(45796) != 0, (ParameterScope)ResourceData.ReadInt32(45800));
		string ignoreIdsText = RevitExtensions2.GetParameterValueOrDefault<string>((Element)StaticHolder852.Call(record), StringResource.ReadString(207560), "", (ParameterScope)ResourceData.ReadInt32(45804));
		char[] separators = CharArrayFactory.CreateArray(ResourceData.ReadInt32(45808));
		separators[ResourceData.ReadInt32(45812)] = (char)ResourceData.ReadInt32(45816);
		// Each token is parsed into id, which stays 0 unless the parse call sets it. The unsigned
		// comparison makes negative ids count as very large, so they pass the filter. ToSet drops
		// duplicate ids.
		NumberTagIgnoreIds = EnumerableExtensions.ToSet(EnumerableExtensions.AsSequence(SingletonHolder1058.Call(ignoreIdsText, separators)).Select(delegate(string text)
		{
			int id = 0;
			StaticHolder1210.Invoke(text, ref id);
			return id;
		}).Where((int id) => (uint)id > (uint)ResourceData.ReadInt32(107788)));
	}
}
