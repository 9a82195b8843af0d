/*
 * Lazily yields one result per combination of six sequences, as nested loops, passing one item
 * from each to the owner's resultSelector. Five sequences are wrapped with AsyncHelpers.Memoize
 * and re-enumerated through a fresh enumerator each time the level above advances, while
 * owner.Fifth is walked once as the outermost loop. MoveNext keeps the loop position in the field
 * level and the saved items item1 to item5, so each call resumes at the innermost loop. Dispose
 * helpers record a state code and then release one enumerator or memo.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
	internal static partial class SequenceIterators
	{
		private sealed partial class ZipBuilder7<T1, T2, T3, T4, T5, T6, TResult>
		{
			private sealed partial class CombinedEnumerator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IEnumerator, IDisposable
			{
				/// <summary>
				/// Each call either starts the loops or resumes them, and returns after producing
				/// exactly one result or after finishing the outermost loop.
				/// </summary>
				bool IEnumerator.MoveNext()
				{
					bool finished = false;
					try
					{
						int currentState = state;
						ZipBuilder7<T1, T2, T3, T4, T5, T6, TResult> owner = source;
						int level;
						if (currentState != 0)
						{
							// Any nonzero state other than the suspended-after-yield code returns
							// a stored constant at once, without advancing or cleaning up.
							if (currentState != IntConstants.ReadInt32(126740))
							{
								finished = true;
								return IntConstants.ReadInt32(126744) != 0;
							}
							// Resuming after a yield goes straight to the innermost loop, so the
							// next item of owner.Sixth is tried first.
							state = IntConstants.ReadInt32(126804);
							level = 6;
						}
						else
						{
							// First call: memoize and capture the disposables of the five inner
							// sequences in order, updating state after each step so cleanup knows
							// how far setup got.
							state = IntConstants.ReadInt32(126748);
							secondMemo = AsyncHelpers.Memoize<T2>(owner.First);
							secondDisposable = DisposableCaster.TryCast(secondMemo);
							state = IntConstants.ReadInt32(126752);
							thirdMemo = AsyncHelpers.Memoize<T3>(owner.Second);
							thirdDisposable = DisposableCaster.TryCast(thirdMemo);
							state = IntConstants.ReadInt32(126756);
							fourthMemo = AsyncHelpers.Memoize<T4>(owner.Third);
							fourthDisposable = DisposableCaster.TryCast(fourthMemo);
							state = IntConstants.ReadInt32(126760);
							fifthMemo = AsyncHelpers.Memoize<T5>(owner.Fourth);
							fifthDisposable = DisposableCaster.TryCast(fifthMemo);
							state = IntConstants.ReadInt32(126764);
							sixthMemo = AsyncHelpers.Memoize<T6>(owner.Sixth);
							sixthDisposable = DisposableCaster.TryCast(sixthMemo);
							state = IntConstants.ReadInt32(126768);
							outerEnumerator = owner.Fifth.GetEnumerator();
							state = IntConstants.ReadInt32(126772);
							level = 1;
						}
						// Loop levels run from 1 (outermost, owner.Fifth) to 6 (innermost,
						// owner.Sixth). A success moves one level in, and exhaustion moves one
						// level out. For example, with Fifth holding 2 items, First 3 and the rest
						// 1 each, six results come out, ordered (o1,f1), (o1,f2), (o1,f3), (o2,f1)
						// and so on.
						while (true)
						{
							if (level == 6)
							{
								if (EnumeratorHelper.MoveNext(fourthEnumerator))
								{
									T6 item6 = fourthEnumerator.Current;
									// All six items are now set, so the result is built, the
									// suspended state is stored and MoveNext returns.
									current = owner.resultSelector(item1, item2, item3, item4, item5, item6);
									state = IntConstants.ReadInt32(126796);
									finished = true;
									return IntConstants.ReadInt32(126800) != 0;
								}
								// An exhausted inner level is disposed and nulled, and the item of
								// the level above is cleared before control drops to that level to
								// advance it.
								DisposeFourthEnumerator2();
								fourthEnumerator = null;
								item5 = default(T5);
								level = 5;
							}
							else if (level == 5)
							{
								if (EnumeratorHelper.MoveNext(thirdEnumerator))
								{
									item5 = thirdEnumerator.Current;
									fourthEnumerator = sixthMemo.GetEnumerator();
									state = IntConstants.ReadInt32(126792);
									level = 6;
								}
								else
								{
									DisposeThirdEnumerator();
									thirdEnumerator = null;
									item4 = default(T4);
									level = 4;
								}
							}
							else if (level == 4)
							{
								if (EnumeratorHelper.MoveNext(secondEnumerator))
								{
									item4 = secondEnumerator.Current;
									thirdEnumerator = fifthMemo.GetEnumerator();
									state = IntConstants.ReadInt32(126788);
									level = 5;
								}
								else
								{
									DisposeSecondEnumerator();
									secondEnumerator = null;
									item3 = default(T3);
									level = 3;
								}
							}
							else if (level == 3)
							{
								if (EnumeratorHelper.MoveNext(firstEnumerator))
								{
									item3 = firstEnumerator.Current;
									secondEnumerator = fourthMemo.GetEnumerator();
									state = IntConstants.ReadInt32(126784);
									level = 4;
								}
								else
								{
									DisposeFirstEnumerator2();
									firstEnumerator = null;
									item2 = default(T2);
									level = 2;
								}
							}
							else if (level == 2)
							{
								if (EnumeratorHelper.MoveNext(secondMemoEnumerator))
								{
									item2 = secondMemoEnumerator.Current;
									firstEnumerator = thirdMemo.GetEnumerator();
									state = IntConstants.ReadInt32(126780);
									level = 3;
								}
								else
								{
									DisposeSeventhEnumerator();
									secondMemoEnumerator = null;
									item1 = default(T1);
									level = 1;
								}
							}
							else
							{
								if (EnumeratorHelper.MoveNext(outerEnumerator))
								{
									item1 = outerEnumerator.Current;
									secondMemoEnumerator = secondMemo.GetEnumerator();
									state = IntConstants.ReadInt32(126776);
									level = 2;
								}
								else
								{
									// The outer loop has ended. Dispose its enumerator, then the
									// memos in reverse order of creation, replacing each stored
									// disposable with DisposableRegistry.Disposable. An empty
									// owner.Fifth reaches this on the first call and yields
									// nothing.
									DisposeSixthEnumerator();
									outerEnumerator = null;
									DisposeFifthEnumerator();
									sixthDisposable = DisposableRegistry.Disposable;
									DisposeFourthEnumerator();
									fifthDisposable = DisposableRegistry.Disposable;
									DisposeThirdEnumerator2();
									fourthDisposable = DisposableRegistry.Disposable;
									DisposeSecondEnumerator2();
									thirdDisposable = DisposableRegistry.Disposable;
									DisposeFirstEnumerator();
									secondDisposable = DisposableRegistry.Disposable;
									finished = true;
									return IntConstants.ReadInt32(126808) != 0;
								}
							}
						}
					}
					finally
					{
						// Only an exception leaves finished false, and in that case the whole
						// iterator is disposed before the exception propagates.
						if (!finished)
						{
							((IDisposable)this).Dispose();
						}
					}
				}

				/// <summary>
				/// Each disposal helper stores its own state code first and skips the dispose call
				/// when its field is null.
				/// </summary>
				private void DisposeFirstEnumerator()
				{
					state = IntConstants.ReadInt32(126812);
					if (secondDisposable != null)
					{
						EnumeratorDisposal.Dispose(secondDisposable);
					}
				}

				private void DisposeSecondEnumerator2()
				{
					state = IntConstants.ReadInt32(126816);
					if (thirdDisposable != null)
					{
						EnumeratorDisposal.Dispose(thirdDisposable);
					}
				}

				private void DisposeThirdEnumerator2()
				{
					state = IntConstants.ReadInt32(126820);
					if (fourthDisposable != null)
					{
						EnumeratorDisposal.Dispose(fourthDisposable);
					}
				}

				private void DisposeFourthEnumerator()
				{
					state = IntConstants.ReadInt32(126824);
					if (fifthDisposable != null)
					{
						EnumeratorDisposal.Dispose(fifthDisposable);
					}
				}

				private void DisposeFifthEnumerator()
				{
					state = IntConstants.ReadInt32(126828);
					if (sixthDisposable != null)
					{
						EnumeratorDisposal.Dispose(sixthDisposable);
					}
				}

				private void DisposeSixthEnumerator()
				{
					state = IntConstants.ReadInt32(126832);
					if (outerEnumerator != null)
					{
						EnumeratorDisposal.Dispose(outerEnumerator);
					}
				}

				/// <summary>
				/// Releases the enumerator of the First memo, which the level-2 loop uses.
				/// </summary>
				private void DisposeSeventhEnumerator()
				{
					state = IntConstants.ReadInt32(126836);
					if (secondMemoEnumerator != null)
					{
						EnumeratorDisposal.Dispose(secondMemoEnumerator);
					}
				}
			}
		}
	}
}
