using System;
using System.Collections.Generic;
using System.Linq;
namespace alleBex
{
  static partial class SequenceIterators
  {
    /// Transpose a sequence of sequences:
    /// each result holds the next element
    /// of every source sequence that still
    /// has elements left.
    public static IEnumerable<IEnumerable<T>> Transpose<T>(this IEnumerable<IEnumerable<T>> source)
    {
      // Acquire is not shown; the enumerators array is walked in the finally block, so every slot
      // it holds at that point is either null or still open and owned here.
      IEnumerator<T>[] enumerators = Acquire(source.Select(e => e.GetEnumerator()));

      try
      {
        while (true)
        {
          T[] a = new T[enumerators.Length]; // result fragment

          int n = 0; // number of elements taken

          for (int i = 0; i < enumerators.Length; i++)
          {
            IEnumerator<T> e = enumerators[i];

            if (e == null)
            {
              continue;
            }

            if (e.MoveNext())
            {
              a[n++] = e.Current;
            }
            else
            {
              e.Dispose();
              // A null slot marks an exhausted source, so later passes skip it and the finally
              // block does not dispose it twice.
              enumerators[i] = null;
            }
          }

          // Stops only when every source is exhausted; shorter sources just drop out, e.g. lengths
          // 3 and 1 give rows of 2, 1, 1.
          if (n == 0)
          {
            yield break;
          }

          // Trims the unused tail so each row holds only the n elements actually taken.
          Array.Resize(ref a, n);
          yield return a;
        }
      }
      finally
      {
        foreach (IEnumerator<T> e in enumerators)
        {
          if (e != null)
          {
            e.Dispose();
          }
        }
      }
    }

    /// Breadth-first traversal generic
    /// extension method:
    /// Traverse hierarchical data
    /// using breadth-first algorithm,
    /// see https://en.wikipedia.org/wiki/Breadth-first_search
    public static IEnumerable<T> TraverseBreadthFirst<T>(
      this T root,
      Func<T, IEnumerable<T>> childSelector)
    {
      Queue<T> q = new Queue<T>();

      q.Enqueue(root);

      while (0 < q.Count)
      {
        T node = q.Dequeue();

        yield return node;

        // Nothing tracks visited nodes, so a cycle in childSelector makes the traversal endless.
        foreach (T child in childSelector(node))
        {
          q.Enqueue(child);
        }
      }
    }

    /// Depth-first traversal generic
    /// extension method:
    /// Traverse hierarchical data
    /// using depth-first algorithm.
    public static IEnumerable<T> TraverseDepthFirst<T>(
      this T root,
      Func<T, IEnumerable<T>> childSelector)
    {
      Stack<T> s = new Stack<T>();

      s.Push(root);

      while (0 < s.Count)
      {
        T node = s.Pop();

        yield return node;

        // Children are pushed in reverse so the first child is popped first, keeping left-to-right
        // order.
        foreach (T child in
          childSelector(node).Reverse())
        {
          s.Push(child);
        }
      }
    }
  }
}
