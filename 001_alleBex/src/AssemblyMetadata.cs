/*
 * Reads descriptive values of an assembly. Each string property looks up attributes of one
 * attribute type on the object Slot0322 yields for this instance, then passes the first match to a
 * selector delegate. Version and DirectoryPath instead run that object through a chain of helper
 * calls. The selectors are static delegate fields on the nested AttributeSelectors class, bound to
 * its single shared Instance and created on first use. Nothing is cached per instance except the
 * assembly, so every property read redoes its lookup.
 */
using System;
using System.Reflection;

namespace alleBex
{
    internal sealed class AssemblyMetadata
    {
        public AssemblyMetadata(Assembly assembly = null)
        {
            // A null argument falls back to whatever DefaultAssemblyProvider returns; the field is
            // readonly, so this is the only place it is set.
            this._assembly = (assembly ??
                              DefaultAssemblyProvider.Invoke());
        }

        internal Assembly Assembly => this._assembly;

        public string Title =>
            this.GetAttributeValue<AssemblyTitleAttribute>(
                AssemblyMetadata.AttributeSelectors.TitleSelector ??
                (AssemblyMetadata.AttributeSelectors.TitleSelector =
                    new Func<AssemblyTitleAttribute, string>(AssemblyMetadata.AttributeSelectors.Instance
                        .GetTitle)));

        public string DirectoryPath
        {
            get
            {
                // Wraps the same three-call chain that Version returns in one more call,
                // LookUpValueReader, so both properties recompute that chain on every read.
                return
                    LookUpValueReader.Call(
                        InstanceHolder833.Call(
                            OmegaHolder.Call(
                                Slot0322.Invoke(this))));
            }
        }

        public Version Version =>
            InstanceHolder833.Call(
                OmegaHolder.Call(
                    Slot0322.Invoke(this)));

        public string Description =>
            this.GetAttributeValue<AssemblyDescriptionAttribute>(
                AssemblyMetadata.AttributeSelectors.DescriptionSelector ??
                (AssemblyMetadata.AttributeSelectors.DescriptionSelector =
                    new Func<AssemblyDescriptionAttribute, string>(AssemblyMetadata.AttributeSelectors.Instance
                        .GetDescription)));

        public string Product =>
            this.GetAttributeValue<AssemblyProductAttribute>(
                AssemblyMetadata.AttributeSelectors.ProductSelector ??
                (AssemblyMetadata.AttributeSelectors.ProductSelector =
                    new Func<AssemblyProductAttribute, string>(AssemblyMetadata.AttributeSelectors.Instance
                        .GetProduct)));

        public string Copyright =>
            this.GetAttributeValue<AssemblyCopyrightAttribute>(
                AssemblyMetadata.AttributeSelectors.CopyrightSelector ??
                (AssemblyMetadata.AttributeSelectors.CopyrightSelector =
                    new Func<AssemblyCopyrightAttribute, string>(AssemblyMetadata.AttributeSelectors.Instance
                        .GetCopyright)));

        public string Company =>
            this.GetAttributeValue<AssemblyCompanyAttribute>(
                AssemblyMetadata.AttributeSelectors.CompanySelector ??
                (AssemblyMetadata.AttributeSelectors.CompanySelector =
                    new Func<AssemblyCompanyAttribute, string>(AssemblyMetadata.AttributeSelectors.Instance
                        .GetCompany)));

        public string Trademark =>
            this.GetAttributeValue<AssemblyTrademarkAttribute>(
                AssemblyMetadata.AttributeSelectors.TrademarkSelector ??
                (AssemblyMetadata.AttributeSelectors.TrademarkSelector =
                    new Func<AssemblyTrademarkAttribute, string>(AssemblyMetadata.AttributeSelectors.Instance
                        .GetTrademark)));

        private string GetAttributeValue<ElementType2>(
            Func<ElementType2, string> selector)
            where ElementType2 : Attribute
        {
            // The attribute type is recovered from its runtime handle. The boolean third argument
            // comes from stored data, not from the caller, so no property can change it.
            object[] attributes =
                InstanceHolder10016.Call(
                    Slot0322.Invoke(this),
                    TypeResolver.Invoke(
                        typeof(ElementType2).TypeHandle),
                    ResourceData.ReadInt32(64124) != 0);
            // No matching attribute yields an empty string rather than null, and in that case the
            // selector is never called.
            if (!System.Linq.Enumerable.Any<object>(attributes))
            {
                return "";
            }

            // Only the first element is used when several are returned. The cast throws
            // InvalidCastException if that element is not an ElementType2.
            return selector(
                (ElementType2)System.Linq.Enumerable.First<object>(attributes));
        }


        private readonly Assembly _assembly;

        /// <summary>
        /// Holds one forwarding method per attribute type, and each passes its attribute to a
        /// single helper call and returns that string. Instance is created by SelectorFactory when
        /// the class is initialized. The static delegate fields stay null until the matching
        /// AssemblyMetadata property first fills them.
        /// </summary>
        [Serializable]
        internal sealed class AttributeSelectors
        {
            public static readonly AssemblyMetadata.AttributeSelectors Instance =
                SelectorFactory.Invoke();

            public static Func<AssemblyTitleAttribute, string> TitleSelector;

            public static Func<AssemblyDescriptionAttribute, string> DescriptionSelector;

            public static Func<AssemblyProductAttribute, string> ProductSelector;

            public static Func<AssemblyCopyrightAttribute, string> CopyrightSelector;

            public static Func<AssemblyCompanyAttribute, string> CompanySelector;

            public static Func<AssemblyTrademarkAttribute, string> TrademarkSelector;

            internal string GetTitle(AssemblyTitleAttribute attribute)
            {
                return Host019.Call(attribute);
            }

            internal string GetDescription(AssemblyDescriptionAttribute attribute)
            {
                return DescriptionReader.Call(attribute);
            }

            internal string GetProduct(AssemblyProductAttribute attribute)
            {
                return ProtectedMarkerFourteen.Call(attribute);
            }

            internal string GetCopyright(AssemblyCopyrightAttribute attribute)
            {
                return Slot084.Call(attribute);
            }

            internal string GetCompany(AssemblyCompanyAttribute attribute)
            {
                return SelfInstanceHolder612.Call(attribute);
            }

            internal string GetTrademark(AssemblyTrademarkAttribute attribute)
            {
                return Holder0473.Call(attribute);
            }
        }
    }
}
