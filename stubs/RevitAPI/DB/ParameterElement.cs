// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>The element standing for a project or shared parameter; its id is the parameter's id.</summary>
    public class ParameterElement : Element
    {
        private Definition definition;

        public ParameterElement()
        {
        }

        public ParameterElement(Definition definition)
        {
            this.definition = definition;
            Name = definition?.Name ?? string.Empty;
        }

        public Definition GetDefinition() => definition ?? (definition = new InternalDefinition(Name, Id));
    }

    public class SharedParameterElement : ParameterElement
    {
        public SharedParameterElement(ExternalDefinition definition)
            : base(definition)
        {
            GuidValue = definition.GUID;
        }

        public Guid GuidValue { get; }

        public static SharedParameterElement Lookup(Document document, Guid guid)
        {
            foreach (Element element in document.Elements)
            {
                if (element is SharedParameterElement shared && shared.GuidValue == guid)
                {
                    return shared;
                }
            }

            return null;
        }
    }
}
