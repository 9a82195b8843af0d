/*
 * Runs an async selector over a sequence and exposes the outcomes as an ordinary lazy sequence,
 * with helpers for limiting concurrency and for ordering tuples. SelectAsyncState.SelectAsync
 * hands its source and selector to CreateSelector, runs the result with ExecutionOptions, and
 * unwraps each produced task into its value. ScheduledSelector.Enumerate reads a maximum degree, a
 * scheduler and a flag from the options, then builds a SelectIterator that does the work as it is
 * enumerated. Disposing that iterator runs cleanup chosen by its current state, and the token
 * cleanup always runs last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
namespace alleBex
{
	internal static partial class AsyncHelpers
	{
		/// <summary>
		/// Each comparer orders ValueTuple triples by one element only, using
		/// Comparer&lt;T&gt;.Default. Under Item1Comparer, (1, "b", x) and (1, "a", y) compare as
		/// equal because the other items are ignored.
		/// </summary>
		private static class TupleComparers<T1, T2, T3>
		{
			[Serializable]
			internal sealed class ItemComparers
			{
				/// <summary>
				/// This single instance supplies the bound methods behind the three static
				/// comparers below, which are built once per closed generic type.
				/// </summary>
				public static readonly TupleComparers<T1, T2, T3>.ItemComparers Instance = new TupleComparers<T1, T2, T3>.ItemComparers();

				internal int CompareItem1(ValueTuple<T1, T2, T3> left, ValueTuple<T1, T2, T3> right)
				{
					return Comparer<T1>.Default.Compare(left.Item1, right.Item1);
				}

				internal int CompareItem2(ValueTuple<T1, T2, T3> left, ValueTuple<T1, T2, T3> right)
				{
					return Comparer<T2>.Default.Compare(left.Item2, right.Item2);
				}

				internal int CompareItem3(ValueTuple<T1, T2, T3> left, ValueTuple<T1, T2, T3> right)
				{
					return Comparer<T3>.Default.Compare(left.Item3, right.Item3);
				}
			}

			public static readonly IComparer<ValueTuple<T1, T2, T3>> Item1Comparer = Comparer<ValueTuple<T1, T2, T3>>.Create(TupleComparers<T1, T2, T3>.ItemComparers.Instance.CompareItem1);

			public static readonly IComparer<ValueTuple<T1, T2, T3>> Item2Comparer = Comparer<ValueTuple<T1, T2, T3>>.Create(TupleComparers<T1, T2, T3>.ItemComparers.Instance.CompareItem2);

			public static readonly IComparer<ValueTuple<T1, T2, T3>> Item3Comparer = Comparer<ValueTuple<T1, T2, T3>>.Create(TupleComparers<T1, T2, T3>.ItemComparers.Instance.CompareItem3);
		}

		private static class CompletedTaskHolder
		{
			/// <summary>
			/// The completed task is cached once, so the no-semaphore path in WaitAsync allocates
			/// nothing.
			/// </summary>
			public static readonly Task CompletedTask = SingletonHolder06410.Invoke();
		}

		/// <summary>
		/// A null semaphore turns WaitAsync and Release into no-ops, so callers can always pair
		/// them without checking whether limiting is on.
		/// </summary>
		private sealed class AsyncSemaphore
		{
			private readonly SemaphoreSlim semaphore;

			private AsyncSemaphore(SemaphoreSlim semaphore = null)
			{
				this.semaphore = semaphore;
			}

			/// <summary>
			/// Initial and maximum count are equal, so the first count waiters pass at once.
			/// SemaphoreSlim rejects a maximum of zero or less, so count must be at least 1.
			/// </summary>
			public AsyncSemaphore(int count)
				: this(new SemaphoreSlim(count, count))
			{
			}

			public static readonly AsyncSemaphore Shared = new AsyncSemaphore(SemaphoreHolder.Instance);

			public Task WaitAsync(CancellationToken cancellationToken)
			{
				if (this.semaphore == null)
				{
					// Even without a semaphore, the token is still handed to BriskCairn.Invoke by
					// reference before the cached completed task is returned.
					BriskCairn.Invoke(ref cancellationToken);
					return AsyncHelpers.CompletedTaskHolder.CompletedTask;
				}
				return InstanceHolder1247.Call(this.semaphore, cancellationToken);
			}

			public void Release()
			{
				// The field is read into a local once, and the null check and release both use
				// that copy.
				SemaphoreSlim semaphoreSlim = this.semaphore;
				if (semaphoreSlim == null)
				{
					return;
				}
				// The value returned by SingletonHolder10910.Invoke is discarded.
				int num = SingletonHolder10910.Invoke(semaphoreSlim);
			}
		}

		[Serializable]
		private sealed class IdentityTaskContinuation<T>
		{
			public static readonly IdentityTaskContinuation<T> Instance = new IdentityTaskContinuation<T>();

			public static Func<Task<T>, CancellationToken, Task<T>> continuation;

			internal Task<T> PassThrough(Task<T> task, CancellationToken cancellationToken)
			{
				// Returns the task unchanged, so the continuation adds no work.
				return task;
			}
		}

		[Serializable]
		private sealed class SelectContinuation<T, TResult>
		{
			public static readonly SelectContinuation<T, TResult> Instance = new SelectContinuation<T, TResult>();

			/// <summary>
			/// The delegate fields start null and are filled on first use. Two threads may both
			/// create one, but the delegates are equivalent, so the race is harmless.
			/// </summary>
			public static Func<T, Task<TResult>, Task<TResult>> selectContinuation;

			public static Func<Task<TResult>, TResult> resultGetter;

			internal Task<TResult> SelectTask(T item, Task<TResult> task)
			{
				return task;
			}

			internal TResult GetResult2(Task<TResult> task)
			{
				// GetResult blocks until the task finishes and rethrows its own exception rather
				// than wrapping it in an AggregateException.
				return task.GetAwaiter().GetResult();
			}
		}

		private sealed class SelectAsyncState<TSource, TResult>
		{
			public IEnumerable<TSource> source;

			public Func<TSource, CancellationToken, Task<TResult>> selector;

			internal IEnumerable<TResult> SelectAsync(ExecutionOptions options)
			{
				IEnumerable<TSource> items = this.source;
				Func<TSource, CancellationToken, Task<TResult>> itemSelector = this.selector;
				if (AsyncHelpers.SelectContinuation<TSource, TResult>.selectContinuation == null)
				{
					AsyncHelpers.SelectContinuation<TSource, TResult>.selectContinuation = new Func<TSource, Task<TResult>, Task<TResult>>(AsyncHelpers.SelectContinuation<TSource, TResult>.Instance.SelectTask);
				}
				IEnumerable<Task<TResult>> tasks = (IEnumerable<Task<TResult>>)AsyncHelpers.CreateSelector<TSource, TResult, Task<TResult>>(items, itemSelector, AsyncHelpers.SelectContinuation<TSource, TResult>.selectContinuation).Run(options);
				Func<Task<TResult>, TResult> getResult;
				if ((getResult = AsyncHelpers.SelectContinuation<TSource, TResult>.resultGetter) == null)
				{
					getResult = (AsyncHelpers.SelectContinuation<TSource, TResult>.resultGetter = new Func<Task<TResult>, TResult>(AsyncHelpers.SelectContinuation<TSource, TResult>.Instance.GetResult2));
				}
				// This is lazy: each task is unwrapped only when the caller reaches it, so the
				// caller's thread blocks on unfinished tasks during enumeration.
				return Enumerable.Select<Task<TResult>, TResult>(tasks, getResult);
			}
		}

		private sealed partial class ScheduledSelector<TSource, TInner, TResult>
		{
			public IEnumerable<TSource> source;

			public Func<TSource, CancellationToken, Task<TInner>> selector;

			public Func<TSource, Task<TInner>, TResult> taskSelector;

			internal IEnumerable<TResult> Enumerate(ExecutionOptions options)
			{
				int? maxDegree = Slot1302.Call(options);
				TaskScheduler scheduler = InstanceHolder862.Call(options);
				if (scheduler == null)
				{
					// If the options give no scheduler, the one from SlotHolder021.Invoke is used,
					// so the iterator always receives a scheduler.
					scheduler = SlotHolder021.Invoke();
				}
				return this.CreateIterator(maxDegree, scheduler, Holder392.Call(options));
			}

			[IteratorStateMachine(typeof(AsyncHelpers.ScheduledSelector<,,>.SelectIterator))]
			internal IEnumerable<TResult> CreateIterator(int? maxDegree, TaskScheduler scheduler, bool flag)
			{
				// The constructor arguments go into the *Arg fields. The matching private fields
				// hold the working copies that the iterator uses.
				SelectIterator iterator = new AsyncHelpers.ScheduledSelector<TSource, TInner, TResult>.SelectIterator(ResourceData.ReadInt32(115120));
				iterator.owner = this;
				iterator.maxDegreeArg = maxDegree;
				iterator.schedulerArg = scheduler;
				iterator.flagArg = flag;
				return iterator;
			}

			private sealed partial class SelectIterator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IEnumerator, IDisposable
			{
				private int state;

				private TResult current;

				private int initialThreadId;

				public AsyncHelpers.ScheduledSelector<TSource, TInner, TResult> owner;

				private int? maxDegree;

				public int? maxDegreeArg;

				private TaskScheduler scheduler;

				public TaskScheduler schedulerArg;

				private bool flag;

				public bool flagArg;

				private AsyncHelpers.SelectWorkItem<TSource, TInner, TResult> workItem;

				/// <summary>
				/// When true, FinallyCancellation leaves tokenSource undisposed, but it still
				/// passes the registration to InstanceHolder0177.Call.
				/// </summary>
				private bool skipTokenSourceDispose;

				private CancellationTokenSource tokenSource;

				private IDisposable registration;

				private int index;

				/// <summary>
				/// Each pending entry holds the item's position, the source item and the selector
				/// task started for it.
				/// </summary>
				private List<ValueTuple<int, TSource, Task<TInner>>> pending;

				/// <summary>
				/// Each element from completions pairs a completion kind and its pending entry with
				/// any captured ExceptionDispatchInfo.
				/// </summary>
				private IEnumerator<ValueTuple<AsyncHelpers.CompletionKind, ValueTuple<int, TSource, Task<TInner>>, ExceptionDispatchInfo>> completions;

				private int counter;

				private List<ValueTuple<int, TSource, Task<TInner>>>.Enumerator pendingEnumerator;

				[DebuggerHidden]
				public SelectIterator(int state)
				{
					this.state = state;
					this.initialThreadId = Document2.Invoke();
				}

				[DebuggerHidden]
				void IDisposable.Dispose()
				{
					int num = this.state;
					// Each unsigned comparison tests a whole state range at once, because states
					// below the lower bound wrap to huge values. For example, with a lower bound
					// of 3 and a width of 2, states 3 to 5 pass, while state 2 wraps to 4294967295
					// and fails.
					if ((uint)(num - ResourceData.ReadInt32(128992)) <= (uint)ResourceData.ReadInt32(128996) || (uint)(num - ResourceData.ReadInt32(129000)) <= (uint)ResourceData.ReadInt32(129004))
					{
						try
						{
							// The offset state chooses which cleanup to run: the FinallyLoop
							// states or the FinallyList states. Any other state in range skips
							// straight to the outer finally.
							switch (num - ResourceData.ReadInt32(129008))
							{
							case 1:
							case 6:
							case 7:
								try
								{
								}
								finally
								{
									this.FinallyLoop();
								}
								return;
							case 0:
							case 8:
								try
								{
								}
								finally
								{
									this.FinallyList();
								}
								return;
							default:
								return;
							}
						}
						finally
						{
							// This sits in the outer finally, so token and registration cleanup
							// still happens if FinallyLoop or FinallyList throws.
							this.FinallyCancellation();
						}
					}
				}

				private void FinallyCancellation()
				{
					// The state is overwritten before resources are released, so the iterator no
					// longer holds the state it was disposed from.
					this.state = ResourceData.ReadInt32(129156);
					if (!this.skipTokenSourceDispose)
					{
						ParticleSystem.Call(this.tokenSource);
					}
					InstanceHolder0177.Call(this.registration);
				}
			}
		}
	}
}
