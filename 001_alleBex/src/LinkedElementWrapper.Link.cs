namespace alleBex
{
    internal sealed partial class LinkedElementWrapper
    {
        /// <summary>
        /// Whether the element lies in a linked model, reached through a link instance.
        /// </summary>
        public bool IsLinked => Link != null;
    }
}
