/*
 * Non-generic dictionary contract extended with one read-only object, Payload.
 */
using System.Collections;

namespace alleBex
{
    internal interface IValueMap : IDictionary, ICollection, IEnumerable
    {
        object Payload { get; }
    }
}
