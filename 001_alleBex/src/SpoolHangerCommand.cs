/*
 * A spooling command that keeps every element it is given and uses its transaction name as its
 * name format too. Its button text, help link and icon come from resources, and Revit runs it with
 * manual transactions and manual regeneration.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using System.IO;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class SpoolHangerCommand : PartHangerCommandBase
    {
        public SpoolHangerCommand()
        { }

        protected override string ButtonText => ConfigLoader.Invoke();

        public override string HelpUrl => StringResource.ReadString(253461);

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(253601));

        protected override Element[] FilterElements(Element[] elements) => elements;

        protected override string TransactionName => Holder0865.Invoke();

        protected override string NameFormat => TransactionName;
    }
}
