using Autodesk.Revit.DB;

namespace alleBex.ParameterAdder
{
    /// <summary>
    /// A parameter definition and the group it is to be shown under.
    /// </summary>
    internal sealed class ParameterDescriptor
    {
        public ParameterDescriptor(Definition definition, BuiltInParameterGroup group)
        {
            Definition = definition;
            Group = group;
        }

        public Definition Definition { get; }

        public BuiltInParameterGroup Group { get; }
    }

    /// <summary>
    /// Binds parameter definitions of a document again under a given group, keeping each one's
    /// existing binding (instance or type, and its categories).
    /// </summary>
    internal static class ParameterAdder
    {
        /// <summary>
        /// Re-inserts every descriptor's definition with its current binding under the
        /// descriptor's group. Definitions without a binding in the document are skipped. Must
        /// run inside a transaction. Returns how many definitions were bound again.
        /// </summary>
        internal static int AddParameters(Document document, params ParameterDescriptor[] descriptors)
        {
            int count = 0;
            BindingMap bindings = document.ParameterBindings;
            foreach (ParameterDescriptor descriptor in descriptors)
            {
                if (descriptor?.Definition == null)
                {
                    continue;
                }
                if (bindings.get_Item(descriptor.Definition) is ElementBinding binding
                    && bindings.ReInsert(descriptor.Definition, binding, descriptor.Group))
                {
                    count++;
                }
            }
            return count;
        }
    }
}
