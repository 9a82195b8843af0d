/*
 * Defines the Revit ribbon command that applies an annotation schema for a kind of tag.
 * AnnotationCommandBase opens its icon from an embedded resource when it is constructed. When the
 * command runs, it passes the Revit application, its tag type and the registry's annotation
 * specification to AnnotationRibbon.ApplyAnnotationSchemaFromTag, and returns that call's Result.
 * AnnotationTagCommand fixes the icon name and the tag type for the tag panel.
 */
using System;
using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Storage;
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
	abstract class AnnotationCommandBase : ExternalCommandBase
	{
		private readonly Stream _iconResource;
		private readonly SupportedTags _tagType;

		protected AnnotationCommandBase(string iconResourceName, SupportedTags tagType)
		{
			// The stream is opened once per instance, and IconResource returns that same stream on
			// every read.
			_iconResource = ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), iconResourceName);
			_tagType = tagType;
		}

		protected override String DisplayName { get { return String.Format(Strings.AnnotationCommandDisplayName, CommandName); } }
		protected override String TransactionGroupName { get { return AnnotationRibbon.Localize(CommandName); } }
		public override string HelpUrl { get { return StringResource.ReadString(292953); } }
        public override Stream IconResource { get { return _iconResource; } }
        SupportedTags TagType { get { return _tagType; } }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return AnnotationRibbon.ApplyAnnotationSchemaFromTag(commandData.Application.Application, TagType, SpecificationRegistry.AnnotationSpecification);
        }
	}

	/// <summary>
	/// In manual transaction mode, the command itself must open any transactions it needs.
	/// </summary>
	[Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
	sealed class AnnotationTagCommand : AnnotationCommandBase
	{
		public AnnotationTagCommand()
			: base("tags32", SupportedTags.TagPanel)
		{
		}

		protected override String ButtonText { get { return Strings.PanelTags; } }
	}
}
