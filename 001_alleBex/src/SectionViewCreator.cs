/*
 * Creates a section view for one assembly detail orientation inside a transaction labelled with a
 * formatted string. When the view family type allows it, it makes the Holder642 call. It then
 * passes text from SingletonHolder10210 to RowSelectionOptions.Call, retrying once with altered
 * text if that call throws.
 */
using Autodesk.Revit.DB;
using System;

namespace alleBex;

internal sealed class SectionViewCreator : PlacementCommandBase
{
	private readonly AssemblyDetailViewOrientation viewOrientation;

	internal AssemblyDetailViewOrientation ViewOrientation => viewOrientation;

	internal SectionViewCreator(AssemblyDetailViewOrientation orientation)
	{
		viewOrientation = orientation;
	}

	internal ViewSection CreateViewSection(Document document, ElementId templateId, bool isSpecial)
	{
		ViewSection result = ViewSectionSlot.CachedViewSection;
		RevitExtensions2.Transact(document, Lahar.Invoke(StringResource.ReadString(207630), (object)SelfInstanceHolder16.Invoke(this)), delegate
		{
			result = SharedHolder93.Invoke(document, templateId, SelfInstanceHolder16.Invoke(this), AlphaAnchor.Invoke(this), isSpecial);
			ViewFamilyType viewFamilyType = OwnerTracker.Invoke(this);
			// Without a view family type, a resource flag alone decides applyTemplate; otherwise
			// the value Holder41 returns for the type must equal a resource value.
			bool applyTemplate = viewFamilyType == null ? ResourceData.ReadInt32(107816) != 0 : (int)Holder41.Invoke(viewFamilyType) == ResourceData.ReadInt32(107820);
			if (applyTemplate && StaticHolder032.Invoke(SingletonHolder1314.Call(OwnerTracker.Invoke(this)), InstanceHolder913.Call(result)))
			{
				Holder642.Call(result, SingletonHolder1314.Call(OwnerTracker.Invoke(this)));
			}
			try
			{
				RowSelectionOptions.Call(result, SingletonHolder10210.Invoke(this));
			}
			catch
			{
				// This is the single retry. Blank text gets a suffix through Canyon3, and any
				// other text is passed through PadLeftWithSpaces. If this call also throws, the
				// exception leaves the transaction delegate.
				RowSelectionOptions.Call(result, StringExtensions.IsNullOrEmpty(StringExtensions.TrimEnd(SingletonHolder10210.Invoke(this))) ? Canyon3.Invoke(SingletonHolder10210.Invoke(this), StringResource.ReadString(33581)) : StringExtensions.PadLeftWithSpaces(SingletonHolder10210.Invoke(this)));
			}
		});
		return result;
	}
}
