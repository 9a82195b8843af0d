/*
 * Extension methods over sequences: Indexed and ExceptNull are lazy iterators that pass items
 * through one at a time, while Apply and Combine read the whole source as soon as they are called.
 * The five Zip overloads combine three to seven sequences through a result selector. Each Zip
 * overload stores its arguments in a closure object, checks every argument for null in parameter
 * order, and returns whatever that object's CrossJoin method gives back. Because the Zip methods
 * contain no yield, those checks run at the call, not when the result is first enumerated.
 */
namespace alleBex
{
    using System;
    using System.Collections.Generic;

    internal static partial class SequenceIterators {
        /// <summary>
        /// Pairs each item with its position, counted from zero.
        /// </summary>
        public static IEnumerable<(int Key, T Value)> Indexed<T>(this IEnumerable<T> source) {
            // The body is an iterator, so nothing runs until the result is enumerated; a null
            // source then fails at the foreach, not at the call. Each enumeration restarts the
            // count at zero.
            int index = 0;
            foreach (T item in source) {
                yield return (index, item);
                // The count moves only after the pair is handed out, so the first item gets 0:
                // {"a","b"} yields (0,"a") and then (1,"b").
                index += 1;
            }
        }

        /// <summary>
        /// Runs the action on every item at once, in order, and gives the items back.
        /// </summary>
        public static IEnumerable<T> Apply<T>(this IEnumerable<T> source, Action<T> action) {
            // Copying first reads the whole source once, right at the call, so the action runs
            // even if the result is never enumerated, and later changes to the source are not
            // seen.
            List<T> items = new List<T>(source);
            // The action sees the items in source order; if it throws, the exception leaves this
            // method and nothing is returned.
            items.ForEach(action);
            // The caller gets the filled list itself as the sequence, so enumerating it again does
            // not repeat the action.
            return items;
        }

        /// <summary>
        /// Joins the texts with the separator.
        /// </summary>
        public static string Combine<T>(this IEnumerable<T> parts, string separator) => string.Join(separator, parts);

        /// <summary>
        /// The items that are not null.
        /// </summary>
        public static IEnumerable<T> ExceptNull<T>(this IEnumerable<T> source) where T : class {
            // Also lazy: items are tested one by one as the caller pulls them, and order is kept,
            // so {a, null, b} yields a then b.
            foreach (T item in source) {
                // The class constraint means this is a reference comparison; an empty or all-null
                // source yields nothing.
                if (item != null) {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Three sequences and a selector; the checks below throw before any sequence is read.
        /// </summary>
        public static IEnumerable<TResult> Zip<TFirst, TSecond, TThird, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, IEnumerable<TThird> third, Func<TFirst, TSecond, TThird, TResult> resultSelector) {
            // The closure's field names do not follow the parameters: `first` goes into Fifth,
            // `second` into First and `third` into Second, so the checks below read Fifth first to
            // test `first` first.
            ZipBuilder4<TFirst, TSecond, TThird, TResult> closure = new ZipBuilder4<TFirst, TSecond, TThird, TResult>() {
                First = second, Second = third, Fifth = first, resultSelector = resultSelector
            };
            // Only the first null found is reported; later arguments are not checked once one
            // throws.
            if (closure.Fifth == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317224));
            if (closure.First == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317235));
            if (closure.Second == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317319));
            if (closure.resultSelector == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(316739));
            // The closure is handed back through its CrossJoin result, so the pairing and the
            // point at which the sequences are read are decided there.
            return closure.CrossJoin();
        }
        
        /// <summary>
        /// Four sequences; `fourth` is stored as Third, and its check comes after the ones for
        /// `first` through `third`.
        /// </summary>
        public static IEnumerable<TResult> Zip<TFirst, TSecond, TThird, TFourth, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, IEnumerable<TThird> third, IEnumerable<TFourth> fourth, Func<TFirst, TSecond, TThird, TFourth, TResult> resultSelector) {
            ZipBuilder5<TFirst, TSecond, TThird, TFourth, TResult> closure = new ZipBuilder5<TFirst, TSecond, TThird, TFourth, TResult>() {
                First = second, Second = third, Third = fourth, Fifth = first, resultSelector = resultSelector
            };
            if (closure.Fifth == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317224));
            if (closure.First == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317235));
            if (closure.Second == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317319));
            if (closure.Third == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317330));
            if (closure.resultSelector == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(316739));
            return closure.CrossJoin();
        }
        
        /// <summary>
        /// Five sequences; `fifth` is stored in the field named Fourth, while `first` still sits in
        /// Fifth.
        /// </summary>
        public static IEnumerable<TResult> Zip<TFirst, TSecond, TThird, TFourth, TFifth, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, IEnumerable<TThird> third, IEnumerable<TFourth> fourth, IEnumerable<TFifth> fifth, Func<TFirst, TSecond, TThird, TFourth, TFifth, TResult> resultSelector) {
            CrossJoinIterator<TFirst, TSecond, TThird, TFourth, TFifth, TResult> closure = new CrossJoinIterator<TFirst, TSecond, TThird, TFourth, TFifth, TResult>() {
                First = second, Second = third, Third = fourth, Fourth = fifth, Fifth = first, resultSelector = resultSelector
            };
            if (closure.Fifth == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317224));
            if (closure.First == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317235));
            if (closure.Second == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317319));
            if (closure.Third == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317330));
            if (closure.Fourth == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317343));
            if (closure.resultSelector == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(316739));
            return closure.CrossJoin();
        }
        
        /// <summary>
        /// Six sequences; `sixth` keeps its own field name, Sixth, while `first` stays in Fifth.
        /// </summary>
        public static IEnumerable<TResult> Zip<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, IEnumerable<TThird> third, IEnumerable<TFourth> fourth, IEnumerable<TFifth> fifth, IEnumerable<TSixth> sixth, Func<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TResult> resultSelector) {
            ZipBuilder7<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TResult> closure = new ZipBuilder7<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TResult>() {
                First = second, Second = third, Third = fourth, Fourth = fifth, Sixth = sixth, Fifth = first, resultSelector = resultSelector
            };
            if (closure.Fifth == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317224));
            if (closure.First == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317235));
            if (closure.Second == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317319));
            if (closure.Third == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317330));
            if (closure.Fourth == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317343));
            // Sixth is tested after Fourth, keeping the same order as the parameters: first,
            // second, third, fourth, fifth, then sixth.
            if (closure.Sixth == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317354));
            if (closure.resultSelector == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(316739));
            return closure.CrossJoin();
        }
        
        /// <summary>
        /// Seven sequences, the largest overload here; the same eager null checks come before any
        /// reading.
        /// </summary>
        public static IEnumerable<TResult> Zip<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TSeventh, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, IEnumerable<TThird> third, IEnumerable<TFourth> fourth, IEnumerable<TFifth> fifth, IEnumerable<TSixth> sixth, IEnumerable<TSeventh> seventh, Func<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TSeventh, TResult> resultSelector) {
            // Seventh joins Sixth under matching names, and `first` still goes into Fifth as in
            // every overload.
            ZipBuilder8<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TSeventh, TResult> closure = new ZipBuilder8<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TSeventh, TResult>() {
                First = second, Second = third, Third = fourth, Fourth = fifth, Sixth = sixth, Seventh = seventh, Fifth = first, resultSelector = resultSelector
            };
            if (closure.Fifth == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317224));
            if (closure.First == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317235));
            if (closure.Second == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317319));
            if (closure.Third == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317330));
            if (closure.Fourth == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317343));
            if (closure.Sixth == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317354));
            // The selector is always tested last, after every sequence, so a null selector is
            // reported only when all sequences are present.
            if (closure.Seventh == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(317365));
            if (closure.resultSelector == null)
                throw Holder0136.CreateArgumentNullException(StringResource.ReadString(316739));
            // As in the other overloads, the return value is exactly what CrossJoin gives.
            return closure.CrossJoin();
        }
    }
}
