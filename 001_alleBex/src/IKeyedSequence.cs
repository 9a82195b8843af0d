/*
 * Defines a covariant enumerable sequence of ValueConverter2 elements, indexable by an object key.
 */
#nullable enable
namespace alleBex
{
    internal interface IKeyedSequence<out ElementType2> :
        System.Collections.Generic.IEnumerable<ElementType2>, System.Collections.IEnumerable
        where ElementType2 : ValueConverter2
    {
        /// <summary>
        /// Each lookup returns another keyed sequence, so lookups can be chained.
        /// </summary>
        IKeyedSequence<ValueConverter2> this[object key] { get; }
    }
}
