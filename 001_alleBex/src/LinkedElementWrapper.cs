/*
 * Wraps an element that may live in a linked document, keeping the document and element id it was
 * built from, an optional link instance and an element value. The element constructor derives the
 * document and id from the element through helpers, then passes the element to the same helper
 * that LinkedElement and SetElement call. LinkedElement reads a value through a helper and, when
 * that is null, resolves one from two values taken from this wrapper.
 */
using Autodesk.Revit.DB;


namespace alleBex
{
    internal sealed partial class LinkedElementWrapper
    {
        private readonly Document document;
        /// <summary>
        /// Neither constructor assigns this directly; it can be replaced later through the internal
        /// Link setter.
        /// </summary>
        private RevitLinkInstance link;
        private readonly ElementId elementId;
        /// <summary>
        /// Not readonly, so it can be assigned after construction through ElementValue.
        /// </summary>
        private Element element;


        public LinkedElementWrapper(Document document, ElementId elementId)
        {
            this.document = document;
            this.elementId = elementId;
        }

        public LinkedElementWrapper(Element element)
            : this(SingletonHolder0246.Apply(element), SingletonHolder1314.Apply(element))
        {
            InstanceHolder09512.Invoke(this, element);
        }

        internal Document Document => this.document;

        public RevitLinkInstance Link
        {
            get
            {
                return this.link;
            }
            internal set
            {
                this.link = value;
            }
        }

        public ElementId ElementId => this.elementId;

        /// <summary>
        /// Whether the wrapped element can still be read: it exists and has not been deleted.
        /// </summary>
        public bool IsValidObject => this.LinkedElement?.IsValidObject == true;

        internal Element ElementValue
        {
            get
            {
                return this.element;
            }
            set
            {
                this.element = value;
            }
        }

        public Element LinkedElement
        {
            get
            {
                Element value = Holder496.Invoke(this);
                // A null result triggers resolution; the resolved element, which may itself be
                // null, goes through the storing helper and is returned.
                if (value == null)
                {
                    Element resolved = Holder0532.Apply(Tarn3.Invoke(this), InstanceHolder00911.Invoke(this));
                    InstanceHolder09512.Invoke(this, resolved);
                    value = resolved;
                }
                return value;
            }
        }

        public string DisplayName
        {
            get
            {
                // Unlinked elements show just their own name; linked ones combine that name, a
                // resource string and a name taken from this wrapper.
                if (!IsLinked)
                {
                    return SingletonHolder1189.Apply(this.LinkedElement);
                }
                return SingletonHolder055.Invoke(SingletonHolder1189.Apply(this.LinkedElement), StringResource.ReadString(1387), SingletonHolder1189.Apply(SubtotalAggregator.Invoke(this)));
            }
        }

        public void SetElement(Element element)
        {
            // The element is taken only when both the document keys and the ids pass the helper
            // checks; otherwise the call does nothing.
            if (SingletonHolder0136.Invoke(RevitExtensions2.GetDocumentKey(SingletonHolder0246.Apply(element)), RevitExtensions2.GetDocumentKey(Tarn3.Invoke(this))))
            {
                if (SingletonHolder04311.Invoke(SingletonHolder1314.Apply(element), InstanceHolder00911.Invoke(this)))
                {
                    InstanceHolder09512.Invoke(this, element);
                }
            }
        }

        public void SetLink(RevitLinkInstance link)
        {
            SlotHolder0132.Invoke(this, link);
        }
    }
}
