/*
 * Creates a 3D view in a transaction using the same applyTemplate rule as the section creator. It
 * then calls ChiVault and retries the naming call, altering name after each failure.
 */
using Autodesk.Revit.DB;

namespace alleBex;

internal sealed class ThreeDViewCreator : PlacementCommandBase
{
	public View3D CreateView3D(Document document, ElementId templateId, bool isSpecial, string name)
	{
		View3D result = View3DCache.Cache;
		RevitExtensions2.Transact(document, StringResource.ReadString(207599), delegate
		{
			result = View3DFactory.Invoke(document, templateId, AlphaAnchor.Invoke(this), isSpecial);
			ViewFamilyType viewFamilyType = OwnerTracker.Invoke(this);
			bool applyTemplate = viewFamilyType == null ? ResourceData.ReadInt32(107792) != 0 : (int)Holder41.Invoke(viewFamilyType) == ResourceData.ReadInt32(107796);
			if (applyTemplate && StaticHolder032.Invoke(InstanceHolder913.Call(result), SingletonHolder1314.Call(OwnerTracker.Invoke(this))))
			{
				Holder642.Call(result, SingletonHolder1314.Call(OwnerTracker.Invoke(this)));
			}
			ChiVault.Call(result);
			int attempt = ResourceData.ReadInt32(107800);
			// Each pass moves the counter by a resource step. The loop ends when the naming call
			// succeeds or the counter drops below a resource bound. A failure on the pass where
			// the counter equals one resource value adds a suffix through Canyon3, and other
			// failures pad the name.
			while ((attempt += ResourceData.ReadInt32(107808)) >= ResourceData.ReadInt32(107812))
			{
				try
				{
					RowSelectionOptions.Call(result, name);
					break;
				}
				catch
				{
					name = attempt == ResourceData.ReadInt32(107804) ? Canyon3.Invoke(name, StringResource.ReadString(52104)) : StringExtensions.PadLeftWithSpaces(name);
				}
			}
		});
		return result;
	}
}
