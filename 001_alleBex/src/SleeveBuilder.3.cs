/*
 * Creates sleeves inside one named Revit transaction run through a shared context object, then
 * groups the error strings that context gathered and shows them in a dialog. The dialog kind
 * depends on a flag read from resource data. EnumerateSleeves hands its inputs to a
 * SleeveIterator. AlignSleeveToFace repositions an existing sleeve instance using an insertion
 * point, the MEP curve's first connector frame and an optional planar face.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal sealed partial class SleeveBuilder
	{
		public void CreateSleeves(Document document, LineSegment[] families, ManualSleeveParameters parameters, string transactionName, bool showWarnings, bool skipBlocked)
		{
			// Every context field must be set before Transact, because ShowProgressDialog runs
			// inside the transaction through the context. Errors is created here so that body has
			// a list to append to.
			SleeveCreationContext context = new SleeveCreationContext();
			context.Document = document;
			context.Sleeves = families;
			context.IncludeStart = skipBlocked;
			context.IncludeEnd = showWarnings;
			context.Installer = this;
			context.ManualParameters = parameters;
			context.Title = transactionName;
			context.Configuration2 = RevitConfigurationExtensions.LoadConfiguration<SleevesConfigurationData>(context.Document);
			context.Errors = new List<string>();
			context.IsAutomatic = ResourceData.ReadInt32(2320) != 0;
			TransactionStatus num = RevitExtensions2.Transact(context.Document, context.Title, new Action(context.ShowProgressDialog));
			// The errors are read only after the transaction call returns, whatever status it
			// reports.
			List<string> profileErrorMessages = context.Errors;
			IGrouping<string, string>[] groups = profileErrorMessages.GroupBy(new Func<string, string>(DelegateCache.Instance.PassThroughName)).ToArray();
			List<string> errorMessages = new List<string>();
			KeenAnchor.Apply(errorMessages, SlotHolder0702.Get());
			if (groups.Any())
			{
				FjordKeel.Apply(errorMessages, groups.Select(new Func<IGrouping<string, string>, string>(DelegateCache.Instance.JoinGroupItems)));
			}
			else
			{
				// With no recorded errors, a different held message is appended in place of the
				// grouped lines.
				KeenAnchor.Apply(errorMessages, HolderNettle.Get());
			}
			string messageBoxText = StringExtensions2.JoinWith(errorMessages, StringResource.ReadString(21058));
			if (context.IsAutomatic)
			{
				Dialogs.ShowWarning(messageBoxText, context.Title);
				return;
			}
			Dialogs.ShowNotice(messageBoxText, context.Title);
		}

		public IEnumerable<LineSegment> EnumerateSleeves(SleevesConfigurationData configData, Element currentElement, ElementWrapper[] faceArray, bool checkOpenings = false)
		{
			return new SleeveIterator(ResourceData.ReadInt32(2324))
			{
				owner = this,
				Configuration = configData,
				SourceElement = currentElement,
				Faces = faceArray,
				CheckOpenings = checkOpenings
			};
		}

		private static void AlignSleeveToFace(FamilyInstance sleeve, PlanarFace face, XYZ insertionPoint, Element mepCurve)
		{
			// The reference point comes from a point location if there is one. Otherwise it is
			// evaluated on the location curve, and it falls back to the origin when there is no
			// curve.
			Location location = sleeve.Location;
			LocationPoint locationPoint = location as LocationPoint;
			XYZ xyz;
			if (locationPoint == null)
			{
				LocationCurve locationCurve = location as LocationCurve;
				if (locationCurve == null)
				{
					xyz = XYZ.Zero;
				}
				else
				{
					Curve curve = locationCurve.Curve;
					if (curve == null)
					{
						xyz = XYZ.Zero;
					}
					else
					{
						xyz = curve.Evaluate(ResourceData.ReadDouble(2328), ResourceData.ReadInt32(2336) != 0);
					}
				}
			}
			else
			{
				xyz = locationPoint.Point;
			}
			XYZ xyz2 = xyz;
			Transform transform = sleeve.GetTransform();
			double num = DoubleHolder.Apply(Holder033.Apply(transform), insertionPoint);
			// The first move happens only when the converted distance lies in the resource-defined
			// range. Regenerate updates the geometry before the connector reads below.
			if (NumericExtensions.IsBetween(RevitExtensions2.ConvertUnitsForward(num), ResourceData.ReadDouble(2340), ResourceData.ReadDouble(2348), ResourceData.ReadInt32(2356) != 0))
			{
				XYZ target = SelfHolder003.Apply(Holder0345.Apply(Holder033.Apply(transform), insertionPoint));
				ElementMovement.MoveAlong(sleeve, Vectors.Get(xyz2, target), num);
				sleeve.Document.Regenerate();
			}
			Line line = Vectors.Get(xyz2, insertionPoint);
			// Only the second vector of the MEP curve's connector frame is kept. FirstOrDefault
			// yields null when the curve has no connectors, whereas First on the sleeve throws if
			// it has none.
			ValueTuple<XYZ, XYZ, XYZ, XYZ> tuple = RevitExtensions2.GetCoordinateFrame(RevitExtensions2.GetConnectors(mepCurve, Array.Empty<ConnectorType>()).FirstOrDefault<Connector>());
			XYZ item = tuple.Item2;
			Connector connector = RevitExtensions2.GetConnectors(sleeve, Array.Empty<ConnectorType>()).First<Connector>();
			if (connector.Shape == ConnectorProfileType.Round)
			{
				XYZ xyz3 = RevitExtensions2.GetCoordinateFrame(connector).Item2;
				// For round connectors the face's vector is preferred. The curve's frame vector is
				// used when no face is given or the face yields null.
				XYZ xyz5 = (face != null) ? Slot0052.Get(face) : null;
				if (xyz5 == null)
				{
					xyz5 = item;
				}
				double num2 = InstanceHolder494.Apply(xyz5, xyz3, SelfHolder003.Apply(insertionPoint));
				ElementMovement.MoveAlong(sleeve, line, -num2);
			}
			PartCutType partCutType = RevitExtensions2.GetPartCutType(mepCurve);
			// The plane correction below runs only for the two part cut types read from resource
			// data.
			if ((int)partCutType != ResourceData.ReadInt32(2360) && (int)partCutType != ResourceData.ReadInt32(2364))
			{
				return;
			}
			Plane plane = Bramble3.Get(StaticHolder1134.Apply(transform), Anchor2.Apply(transform), SingletonHolder0612.Apply(transform));
			XYZ xyz6 = SingletonHolder0319.Get(PlaneHolder.Apply(plane), item);
			XYZ xyz7 = RevitExtensions2.ProjectPointOnPlane(plane, xyz6);
			XYZ xyz8 = InstanceHolder1104.Get(xyz7, PlaneHolder.Apply(plane));
			XYZ xyz9 = SingletonHolder0612.Apply(transform);
			double num3 = DoubleHolder.Apply(InstanceHolder1104.Get(xyz7, PlaneHolder.Apply(plane)), SingletonHolder0612.Apply(transform));
			XYZ xyz10 = SelfHolder003.Apply(SelfHolder110.Apply(plane));
			XYZ xyz11 = SelfHolder003.Apply(Holder0345.Apply(xyz9, xyz8));
			// The sign of num3 is chosen by comparing a value from the plane and offset vectors
			// against a resource threshold.
			num3 = (HolderWhiskeyFour.Apply(xyz10, xyz11) > ResourceData.ReadDouble(2368)) ? num3 : (-num3);
			double num4 = RevitExtensions2.ConvertUnitsForward(num3) % ResourceData.ReadDouble(2376);
			double expected = ResourceData.ReadDouble(2384);
			double? tolerance = null;
			NullableDoubleResetter.ResetNullableDouble(ref tolerance);
			// The sleeve stays put if the converted offset, taken modulo a resource value, equals
			// the expected remainder within the tolerance left by the resetter. Otherwise it moves
			// along the line by num3.
			if (NumericExtensions.IsAlmostEqual(num4, expected, tolerance))
			{
				return;
			}
			ElementMovement.MoveAlong(sleeve, line, num3);
		}
	}
}
