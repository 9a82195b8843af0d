/*
 * Extension methods that copy, move, rotate and mirror Revit elements. Each Element overload gets
 * the document and id from the element and forwards them to its Document overload. Enumerable
 * inputs go through AsCollection before reaching the underlying call. The move methods check the
 * translation, and the rotate methods check the angle, before doing anything.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace alleBex
{
	internal static class ElementTransformExtensions
	{
		/// <summary>
		/// An input that is already an ICollection is reused as is. Any other sequence is copied
		/// into a list, so a lazy sequence is enumerated only once.
		/// </summary>
		private static ICollection<ElementType2> AsCollection<ElementType2>(IEnumerable<ElementType2> items)
		{
			return items as ICollection<ElementType2> ?? items.ToList();
		}

		/// <summary>
		/// A null translation returns a stored flag. Otherwise, the result of the InstanceHolder652
		/// test on the vector is compared with a stored value.
		/// </summary>
		private static bool IsValidTranslation(XYZ translation)
		{
			if (translation != null)
			{
				return (InstanceHolder652.Invoke(translation) ? 1 : 0) == ResourceData.ReadInt32(69916);
			}
			return ResourceData.ReadInt32(69912) != 0;
		}

		/// <summary>
		/// Unlike the move methods, the copy methods pass the translation on without checking it.
		/// </summary>
		public static ICollection<ElementId> CopyElement(this Element element, XYZ translation)
		{
			return Holder0632.Invoke(SingletonHolder0246.Call(element), SingletonHolder1314.Call(element), translation);
		}

		public static ICollection<ElementId> CopyElement(this Document document, ElementId elementId, XYZ translation)
		{
			return Holder0632.Invoke(document, elementId, translation);
		}

		public static ICollection<ElementId> CopyElements(this Document document, IEnumerable<ElementId> elementIds, XYZ translation)
		{
			return SingletonHolder10512.Invoke(document, AsCollection<ElementId>(elementIds), translation);
		}

		/// <summary>
		/// Copies between two documents: the transform and options go with the ids from the source
		/// document into the destination document.
		/// </summary>
		public static ICollection<ElementId> CopyElements(this Document sourceDocument, IEnumerable<ElementId> elementIds, Document destinationDocument, Transform transform, CopyPasteOptions options)
		{
			return InstanceHolder0447.Invoke(sourceDocument, AsCollection<ElementId>(elementIds), destinationDocument, transform, options);
		}

		/// <summary>
		/// A view-to-view copy; additionalTransform is forwarded along with the options.
		/// </summary>
		public static ICollection<ElementId> CopyElements(this View sourceView, IEnumerable<ElementId> elementIds, View destinationView, Transform additionalTransform, CopyPasteOptions options)
		{
			return HolderHazel.Invoke(sourceView, AsCollection<ElementId>(elementIds), destinationView, additionalTransform, options);
		}

		public static void MoveElement(this Element element, XYZ translation)
		{
			MoveElement(SingletonHolder0246.Call(element), SingletonHolder1314.Call(element), translation);
		}

		public static void MoveElement(this Document document, ElementId elementId, XYZ translation)
		{
			// When the check fails, the element is left where it is and nothing is reported.
			if (IsValidTranslation(translation))
			{
				GestureTracker.Invoke(document, elementId, translation);
			}
		}

		public static void MoveElements(this Document document, IEnumerable<ElementId> elementIds, XYZ translation)
		{
			if (IsValidTranslation(translation))
			{
				PsiAnchor.Invoke(document, AsCollection<ElementId>(elementIds), translation);
			}
		}

		public static void RotateElement(this Element element, Line axis, double angle)
		{
			RotateElement(SingletonHolder0246.Call(element), SingletonHolder1314.Call(element), axis, angle);
		}

		public static void RotateElement(this Document document, ElementId elementId, Line axis, double angle)
		{
			// An angle equal to the stored value skips the rotation entirely.
			if (angle != ResourceData.ReadDouble(69920))
			{
				Holder0854.Invoke(document, elementId, axis, angle);
			}
		}

		/// <summary>
		/// Takes an ICollection directly, so it does not pass through AsCollection.
		/// </summary>
		public static void RotateElements(this Document document, ICollection<ElementId> elementIds, Line axis, double angle)
		{
			if (angle != ResourceData.ReadDouble(69928))
			{
				InstanceHolder373.Invoke(document, elementIds, axis, angle);
			}
		}

		public static void MirrorElement(this Element element, Plane plane)
		{
			MirrorElement(SingletonHolder0246.Call(element), SingletonHolder1314.Call(element), plane);
		}

		public static void MirrorElement(this Document document, ElementId elementId, Plane plane)
		{
			// Mirroring has no guard; the plane is forwarded as given.
			InstanceHolder0135.Invoke(document, elementId, plane);
		}

		public static IEnumerable<ElementId> MirrorElements(this Document document, IEnumerable<ElementId> elementIds, Plane plane, bool mirrorCopies)
		{
			// mirrorCopies is forwarded as given, and the underlying call's result is returned.
			return SingletonHolder07411.Invoke(document, AsCollection<ElementId>(elementIds), plane, mirrorCopies);
		}
	}
}
