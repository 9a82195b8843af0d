using System;
using System.Collections.Generic;

namespace alleBex
{
    // The members of SequenceIterators that the hanger placement uses but no other piece defines.
    internal static partial class SequenceIterators
    {
        /// <summary>
        /// The items of a sequence, each handed to an action as it is reached; nothing runs until
        /// the result is enumerated.
        /// </summary>
        public static IEnumerable<T> WithEach<T>(IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
                yield return item;
            }
        }

        /// <summary>
        /// Hands each item of a sequence, with its position, to an action.
        /// </summary>
        public static void ForEach<T>(IEnumerable<T> source, Action<T, int> action)
        {
            int index = 0;
            foreach (T item in source)
            {
                action(item, index++);
            }
        }

        /// <summary>
        /// Runs through a sequence to its end, so whatever enumerating it does is done.
        /// </summary>
        public static void Enumerate<T>(IEnumerable<T> source)
        {
            using (IEnumerator<T> enumerator = source.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                }
            }
        }
    }
}
