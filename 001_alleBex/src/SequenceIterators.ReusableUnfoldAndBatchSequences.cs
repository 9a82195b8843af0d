/*
 * Builds lazy sequences: an enumerable that can serve as its own enumerator, an unfold generator
 * that produces values from a state until a predicate fails, and sliding-window batching over a
 * source. Each class's public fields must be set before its sequence is enumerated, because the
 * iterators read them while running.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
	internal static partial class SequenceIterators
	{
		private sealed partial class ReusableSequence<ElementType2>
		{
			private sealed partial class ReusableEnumerator : IEnumerable<ElementType2>, IEnumerable, IEnumerator<ElementType2>, IEnumerator, IDisposable
			{
				IEnumerator<ElementType2> IEnumerable<ElementType2>.GetEnumerator()
				{
					ReusableEnumerator enumerator;
					// The object reuses itself only when it has not started yet (state -2) and the
					// caller is on the thread that created it; any other call gets a fresh
					// enumerator sharing the same Owner, so enumerations stay independent.
					if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
					{
						state = 0;
						enumerator = this;
					}
					else
					{
						enumerator = new ReusableEnumerator(0);
						enumerator.Owner = Owner;
					}
					return enumerator;
				}

				IEnumerator IEnumerable.GetEnumerator()
				{
					return ((IEnumerable<ElementType2>)this).GetEnumerator();
				}
			}
		}

		private sealed class UnfoldSequence<TState, ElementType2, TResult>
		{
			public Func<TState, ElementType2> Selector;

			public Func<ElementType2, bool> Predicate;

			public Func<ElementType2, TResult> Projection;

			public Func<ElementType2, TState> Advance;

			internal IEnumerable<TResult> Generate(TState source)
			{
				TState next = source;
				while (true)
				{
					ElementType2 item = Selector(next);
					if (!Predicate(item))
					{
						yield break;
					}
					yield return Projection(item);
					// The next state comes from the current item, not from the previous state.
					next = Advance(item);
				}
			}
		}

		private sealed class BatchSequence<T>
		{
			public IEnumerable<T> Source;

			public int Size;

			internal IEnumerable<IList<T>> GetBatches()
			{
				using (IEnumerator<T> enumerator = Source.GetEnumerator())
				{
					// Windows overlap and slide by one element: for Size 3 over 1..5 the output is
					// [1,2,3], [2,3,4], [3,4,5]. A source with fewer than Size items yields
					// nothing.
					T[] window = new T[Size];
					int count = 0;
					while (count < Size && enumerator.MoveNext())
					{
						window[count] = enumerator.Current;
						count++;
					}
					if (count < Size)
					{
						yield break;
					}
					while (enumerator.MoveNext())
					{
						// Each window gets a new array, so a window a caller already holds is
						// never overwritten.
						T[] buffer = new T[Size];
						Array.Copy(window, 1, buffer, 0, Size - 1);
						buffer[Size - 1] = enumerator.Current;
						yield return window;
						window = buffer;
					}
					yield return window;
				}
			}
		}

		private sealed partial class BatchSource<T>
		{
			public IEnumerable<T> Source;

			public int Size;

			internal IEnumerable<IList<T>> GetBatches()
			{
				return new ChunkEnumerator(-2) { Parent = this };
			}
		}
	}
}
