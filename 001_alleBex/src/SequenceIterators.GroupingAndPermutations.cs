/*
 * Lazy sequence helpers: a grouping pipeline that passes sequences and groups to a stored
 * selector, an element iterator whose state decides which inner enumerators its Dispose releases,
 * and a permutation iterator that yields every ordering of a source. Each iterator object acts as
 * both its own enumerable and its own enumerator. The first GetEnumerator call on the creating
 * thread reuses the object, and any other call gets a fresh iterator that shares the same owner.
 * The permutation iterator buffers the source once, returns it in its original order, then steps
 * through lexicographic index orderings until n! lists have been produced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace alleBex
{
internal static partial class SequenceIterators
{
	private sealed partial class GroupingPipeline<TKey, TElement, TResult>
	{
		internal TResult Apply(IEnumerable<TElement> first, IEnumerable<TElement> second, IEnumerable<TElement> third, IEnumerable<IGrouping<TKey, TElement>> groups)
		{
			// The result comes straight from Selector, called with the first two sequences and the
			// groups.
			return Selector(first, second, groups);
		}
	}

	private sealed partial class ElementSequence<ElementType2>
	{
		private sealed partial class ElementIterator : IEnumerable<ElementType2>, IEnumerable, IEnumerator<ElementType2>, IEnumerator, IDisposable
		{
			/// <summary>
			/// -2 means created but not yet enumerated, 0 means ready to start, and -1 means no
			/// cleanup is pending; Dispose acts only on -4, -3, 1 and 2.
			/// </summary>
			private int state;

			private ElementType2 current;

			private int initialThreadId;

			public SequenceIterators.ElementSequence<ElementType2> owner;

			private IEnumerator<(ElementType2, int?)> zipEnumerator;

			private ElementType2 item;

			/// <summary>
			/// Released only when Dispose runs in state -4 or 2.
			/// </summary>
			private IEnumerator<ElementType2> sourceEnumerator;

			ElementType2 IEnumerator<ElementType2>.Current
			{
				[DebuggerHidden]
				get
				{
					return current;
				}
			}

			object IEnumerator.Current
			{
				[DebuggerHidden]
				get
				{
					return current;
				}
			}

			[DebuggerHidden]
			public ElementIterator(int state)
			{
				this.state = state;
				// Recorded so that GetEnumerator reuses this object only for the thread that
				// created it.
				initialThreadId = Environment.CurrentManagedThreadId;
			}

			[DebuggerHidden]
			void IDisposable.Dispose()
			{
				int num = state;
				// The unsigned compares hold for num in {-4, -3} or {1, 2}; any other state has
				// nothing to release.
				if ((uint)(num - -4) <= 1u || (uint)(num - 1) <= 1u)
				{
					try
					{
						// States -3 and 1 release only the zip enumerator. States -4 and 2 first
						// release the source enumerator in the inner finally, then the zip
						// enumerator in the outer one.
						if (num != -4 && num != 2)
						{
							return;
						}
						try
						{
							return;
						}
						finally
						{
							DisposeSourceEnumerator();
						}
					}
					finally
					{
						DisposeZipEnumerator();
					}
				}
			}

			private void DisposeZipEnumerator()
			{
				// Setting -1 before releasing makes any later Dispose call fall outside the
				// cleanup range.
				state = -1;
				if (zipEnumerator != null)
				{
					EnumeratorDisposal.Dispose(zipEnumerator);
				}
			}

			private void DisposeSourceEnumerator()
			{
				state = -3;
				if (sourceEnumerator != null)
				{
					EnumeratorDisposal.Dispose(sourceEnumerator);
				}
			}

			[DebuggerHidden]
			void IEnumerator.Reset()
			{
				throw ExceptionFactory.NotSupported();
			}

			[DebuggerHidden]
			IEnumerator<ElementType2> IEnumerable<ElementType2>.GetEnumerator()
			{
				SequenceIterators.ElementSequence<ElementType2>.ElementIterator iterator;
				// A fresh enumerable (-2) on its own thread becomes the enumerator itself.
				// Otherwise a new iterator starting at 0 is built, so separate enumerations never
				// share position.
				if (state == -2 && initialThreadId == DefaultValues.CurrentThreadId())
				{
					state = 0;
					iterator = this;
				}
				else
				{
					iterator = new SequenceIterators.ElementSequence<ElementType2>.ElementIterator(0);
					iterator.owner = owner;
				}
				return iterator;
			}

			[DebuggerHidden]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<ElementType2>)this).GetEnumerator();
			}
		}

		public IEnumerable<ElementType2> Source;

		public int Index;

		public IEnumerable<ElementType2> Snapshot;

		[IteratorStateMachine(typeof(SequenceIterators.ElementSequence<>.ElementIterator))]
		internal IEnumerable<ElementType2> Enumerate()
		{
			// Starting at -2 makes the object behave as an enumerable until GetEnumerator is
			// called.
			return new SequenceIterators.ElementSequence<ElementType2>.ElementIterator(-2)
			{
				owner = this
			};
		}
	}

	private sealed class PermutationSequence<ElementType2>
	{
		private sealed class PermutationIterator : IEnumerable<IList<ElementType2>>, IEnumerable, IEnumerator<IList<ElementType2>>, IEnumerator, IDisposable
		{
			private int state;

			private IList<ElementType2> current;

			private int initialThreadId;

			public SequenceIterators.PermutationSequence<ElementType2> owner;

			private ElementType2[] elements;

			/// <summary>
			/// A permutation of 0..n-1 that picks the elements for each output list.
			/// </summary>
			private int[] indices;

			/// <summary>
			/// n!, the total number of lists to yield, counting the original order.
			/// </summary>
			private ulong limit;

			private ulong counter;

			[DebuggerHidden]
			public PermutationIterator(int state)
			{
				this.state = state;
				initialThreadId = Environment.CurrentManagedThreadId;
			}

			[DebuggerHidden]
			void IDisposable.Dispose()
			{
			}

			bool IEnumerator.MoveNext()
			{
				int num = state;
				SequenceIterators.PermutationSequence<ElementType2> sequence = owner;
				switch (num)
				{
				default:
					return false;
				case 0:
					state = -1;
					// The source is read once here. Later lists index into this buffer, and the
					// first result wraps it rather than copying it.
					elements = System.Linq.Enumerable.ToArray(sequence.Source);
					current = (IList<ElementType2>)ArrayWrapper.Wrap(elements);
					state = 1;
					return true;
				case 1:
				{
					state = -1;
					int num2;
					bool num3;
					// With zero or one element, the ordering just returned is the only one.
					if ((uint)(num2 = elements.Length) <= 1u)
					{
						num3 = true;
					}
					else
					{
						num3 = false;
					}
					if (num3)
					{
						return false;
					}
					indices = IntArrayFactory.CreateArray(elements.Length);
					for (int i = 0; i < (int)IntArrayLength.GetLength(indices); i++)
					{
						indices[i] = i;
					}
					ulong num4;
					// limit = n!, for example 6 for three elements. 20! is the largest factorial
					// that fits in a ulong, so a source longer than 20 throws.
					switch (num2)
					{
					case 0:
						num4 = 1uL;
						break;
					case 1:
						num4 = 1uL;
						break;
					case 2:
						num4 = 2uL;
						break;
					case 3:
						num4 = 6uL;
						break;
					case 4:
						num4 = 24uL;
						break;
					case 5:
						num4 = 120uL;
						break;
					case 6:
						num4 = 720uL;
						break;
					case 7:
						num4 = 5040uL;
						break;
					case 8:
						num4 = 40320uL;
						break;
					case 9:
						num4 = 362880uL;
						break;
					case 10:
						num4 = 3628800uL;
						break;
					case 11:
						num4 = 39916800uL;
						break;
					case 12:
						num4 = 479001600uL;
						break;
					case 13:
						num4 = 6227020800uL;
						break;
					case 14:
						num4 = 87178291200uL;
						break;
					case 15:
						num4 = 1307674368000uL;
						break;
					case 16:
						num4 = 20922789888000uL;
						break;
					case 17:
						num4 = 355687428096000uL;
						break;
					case 18:
						num4 = 6402373705728000uL;
						break;
					case 19:
						num4 = 121645100408832000uL;
						break;
					case 20:
						num4 = 2432902008176640000uL;
						break;
					default:
						throw Holder0783.Create(StringResource.ReadString(387788));
					}
					limit = num4;
					// Starts at 1 because the original order has already been returned.
					counter = 1uL;
					break;
				}
				case 2:
					state = -1;
					counter++;
					break;
				}
				// Advances indices to the next lexicographic permutation. For example, [0,1,2]
				// becomes [0,2,1], then [1,0,2] (pivot 0, swap with 2, reverse the tail). A pivot
				// always exists here, because the fully descending order is only reached at the
				// n!-th list.
				if (counter < limit)
				{
					// The pivot is the rightmost position whose index is smaller than the one
					// after it.
					int num5 = (int)IntArrayLength.GetLength(indices) - 2;
					while (indices[num5] > indices[num5 + 1])
					{
						num5--;
					}
					// The rightmost index larger than the pivot value; the indices are distinct,
					// so this scan stops at a strictly larger value.
					int num6 = (int)IntArrayLength.GetLength(indices) - 1;
					while (indices[num5] > indices[num6])
					{
						num6--;
					}
					ref int reference = ref indices[num5];
					ref int reference2 = ref indices[num6];
					int num2 = indices[num6];
					int num3 = indices[num5];
					reference = num2;
					reference2 = num3;
					// Reversing the tail after the pivot turns it from descending to ascending,
					// which gives the smallest following order.
					int num7 = (int)IntArrayLength.GetLength(indices) - 1;
					int num8 = num5 + 1;
					while (num7 > num8)
					{
						ref int reference3 = ref indices[num7];
						ref int reference4 = ref indices[num8];
						num3 = indices[num8];
						num2 = indices[num7];
						reference3 = num3;
						reference4 = num2;
						num7--;
						num8++;
					}
					// Each list is a new array, so lists already handed out are not changed by
					// later steps. Positions are permuted, not values, so repeated elements
					// produce repeated lists.
					ElementType2[] array = new ElementType2[(int)IntArrayLength.GetLength(indices)];
					for (int j = 0; j < (int)IntArrayLength.GetLength(indices); j++)
					{
						array[j] = elements[indices[j]];
					}
					current = array;
					state = 2;
					return true;
				}
				return false;
			}

			IList<ElementType2> IEnumerator<IList<ElementType2>>.Current
			{
				[DebuggerHidden]
				get
				{
					return current;
				}
			}

			[DebuggerHidden]
			void IEnumerator.Reset()
			{
				throw ExceptionFactory.NotSupported();
			}

			object IEnumerator.Current
			{
				[DebuggerHidden]
				get
				{
					return current;
				}
			}

			[DebuggerHidden]
			IEnumerator<IList<ElementType2>> IEnumerable<IList<ElementType2>>.GetEnumerator()
			{
				SequenceIterators.PermutationSequence<ElementType2>.PermutationIterator iterator;
				if (state == -2 && initialThreadId == DefaultValues.CurrentThreadId())
				{
					state = 0;
					iterator = this;
				}
				else
				{
					iterator = new SequenceIterators.PermutationSequence<ElementType2>.PermutationIterator(0);
					iterator.owner = owner;
				}
				return iterator;
			}

			[DebuggerHidden]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<IList<ElementType2>>)this).GetEnumerator();
			}
		}

		public IEnumerable<ElementType2> Source;

		[IteratorStateMachine(typeof(SequenceIterators.PermutationSequence<>.PermutationIterator))]
		internal IEnumerable<IList<ElementType2>> GetPermutations()
		{
			return new SequenceIterators.PermutationSequence<ElementType2>.PermutationIterator(-2)
			{
				owner = this
			};
		}
	}
}
}
