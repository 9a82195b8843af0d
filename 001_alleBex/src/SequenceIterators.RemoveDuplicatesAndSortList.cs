/*
 * Adds two lazy sequence extensions: one keeps only the first item for each projected key, the
 * other holds back the last N items so the selector can be told how many follow each one.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class SequenceIterators
    {
        #region /// ELIMINAR REPETIDOS ///
        public static IEnumerable<T> EliminarRepetidos<T, K>(this IEnumerable<T> myList,
            Func<T, K> predicado, IEqualityComparer<K> comparer)
        {
            HashSet<K> vistos = new HashSet<K>(comparer);

            // A later item with an already seen key is skipped, because HashSet.Add returns false
            // for it.
            foreach (var item in myList)
                if (vistos.Add(predicado(item)))
                    yield return item;
        }
        #endregion

        #region /// ORDENAR LISTA ///
        public static IEnumerable<TResult> OrdenarLista<T, TResult>(
            this IEnumerable<T> lista, int N, Func<T, int?, TResult> selector)
        {
            var cola = new Queue<T>(N + 1);

            foreach (var x in lista)
            {
                cola.Enqueue(x);

                if (cola.Count <= N)
                    continue;

                // Example: N=2 over a,b,c,d yields a and b with null, then c with 1 and d with 0.
                yield return selector(cola.Dequeue(), null);
            }

            while (cola.Count > 0)
            {
                T primero = cola.Dequeue();
                yield return selector(primero, cola.Count);
            }
        }
        #endregion
    }
}
