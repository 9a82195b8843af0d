namespace alleBex
{
	using System.Collections.Generic;
	using System.Linq;
	using Autodesk.Revit.DB;

	internal sealed partial class ElementSelectionCommand
	{
		/// <summary>
		/// Splits the picked elements into the assemblies picked and the elements to copy: the
		/// loose elements and the members of the picked assemblies. Loose elements that sit in an
		/// assembly are released from it first (the user is asked; declining cancels the command).
		/// False when nothing is left to copy.
		/// </summary>
		private static bool TryCollectElements(Element[] selectedElements, out Element[] spoolElements, out AssemblyInstance[] assemblies)
		{
			assemblies = selectedElements.OfType<AssemblyInstance>().ToArray();
			var looseElements = selectedElements.Where(element => !(element is AssemblyInstance)).ToArray();

			ReleaseAssemblies(looseElements);

			var members = new List<Element>();
			foreach (var assembly in assemblies)
			{
				members.AddRange(assembly.GetMemberIds()
					.Select(id => assembly.Document.GetElement(id))
					.Where(element => element != null));
			}

			spoolElements = looseElements.Concat(members)
				.GroupBy(element => element.Id)
				.Select(group => group.First())
				.ToArray();
			return spoolElements.Length > 0;
		}
	}
}
