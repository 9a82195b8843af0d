/*
 * Builds the lookup from rod diameters in feet to RodEmbedRodSize values, and display text for
 * each size. BuildRodSizeDescriptions hands that text to RodEmbedData, whose RodSizeDisplay reads
 * it, so it must run before that property is used. It also supplies a filter for generic model and
 * pipe accessory elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Library;
using alleBex.Core.Revit;
using alleBex.Mechanical.Revit.HangerPlacement;
using Document = Autodesk.Revit.DB.Document;

namespace alleBex
{
	internal static class RodSizeCatalog
	{
		public static Dictionary<decimal, RodEmbedRodSize> BuildRodSizeTable()
		{
			// Keys are inch sizes divided by 12 and rounded to three places, e.g. 0.5/12 =
			// 0.04166… becomes 0.042; the rounded keys all differ, so no Add meets a duplicate.
			var rodSizes = new Dictionary<decimal, RodEmbedRodSize>();
			rodSizes.Add(ToDecimalKey(0.25 / 12), RodEmbedRodSize.FourthOfAnInch);
			rodSizes.Add(ToDecimalKey(0.375 / 12), RodEmbedRodSize.ThreeEighthsOfAnInch);
			rodSizes.Add(ToDecimalKey(0.5 / 12), RodEmbedRodSize.HalfOfAnInch);
			rodSizes.Add(ToDecimalKey(0.625 / 12), RodEmbedRodSize.FiveEighthsOfAnInch);
			rodSizes.Add(ToDecimalKey(0.75 / 12), RodEmbedRodSize.ThreeFourthsOfAnInch);
			rodSizes.Add(ToDecimalKey(0.875 / 12), RodEmbedRodSize.SevenEighthsOfAnInch);
			rodSizes.Add(ToDecimalKey(1.0 / 12), RodEmbedRodSize.OneInch);
			rodSizes.Add(ToDecimalKey(1.25 / 12), RodEmbedRodSize.OneAndAFourthOfAnInch);
			rodSizes.Add(ToDecimalKey(1.5 / 12), RodEmbedRodSize.OneAndAHalfOfAnInch);
			rodSizes.Add(ToDecimalKey(2.0 / 12), RodEmbedRodSize.TwoInches);
			rodSizes.Add(ToDecimalKey(2.5 / 12), RodEmbedRodSize.TwoAndAHalfInches);
			return rodSizes;
		}

		/// <summary>
		/// Lookups must round through this same method so their keys match the table.
		/// </summary>
		public static decimal ToDecimalKey(double feet) => Math.Round((decimal)feet, 3);

		public static Dictionary<RodEmbedRodSize, string> BuildRodSizeDescriptions()
		{
			// Inverts the table, formatting each key in feet as a length string in the active
			// document's units.
			var descriptions = BuildRodSizeTable().ToDictionary(x => x.Value,
			  x => RevitExtensions2.FormatLength((double)x.Key, DocumentProvider.ActiveDocument, UnitCategory.Length, false));
			RodEmbedData.RodEmbedRodSizeDescriptions = descriptions;
			return descriptions;
		}

		public static ElementFilter BuildCategoryFilter() => RevitExtensions2.GetElementFilter(new[] { BuiltInCategory.OST_GenericModel, BuiltInCategory.OST_PipeAccessory });
	}
}
