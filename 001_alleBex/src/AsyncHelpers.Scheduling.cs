using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace alleBex
{
    // The members of AsyncHelpers that its first-commit pieces use but no piece defines.
    internal static partial class AsyncHelpers
    {
        /// <summary>
        /// How a task of a selection ended.
        /// </summary>
        private enum CompletionKind
        {
            Completed,
            Faulted,
            Canceled,
        }

        /// <summary>
        /// Caches the items of a sequence as they are first read, so walking the result again (as
        /// the cross joins of SequenceIterators do for every outer item) reads the source only
        /// once. Disposing it releases the source enumerator.
        /// </summary>
        internal static IEnumerable<T> Memoize<T>(IEnumerable<T> source)
        {
            return new MemoizedSequence<T>(source);
        }

        /// <summary>
        /// Builds the selection of <see cref="ScheduledSelector{TSource, TInner, TResult}"/>:
        /// each source item starts a task through selector, and taskSelector turns the item and
        /// its task into the result. Nothing runs until the result of Run is enumerated.
        /// </summary>
        private static ScheduledSelector<TSource, TInner, TResult> CreateSelector<TSource, TInner, TResult>(IEnumerable<TSource> source, Func<TSource, CancellationToken, Task<TInner>> selector, Func<TSource, Task<TInner>, TResult> taskSelector)
        {
            return new ScheduledSelector<TSource, TInner, TResult>
            {
                source = source,
                selector = selector,
                taskSelector = taskSelector,
            };
        }

        private sealed class MemoizedSequence<T> : IEnumerable<T>, IDisposable
        {
            private readonly List<T> items = new List<T>();
            private IEnumerable<T> source;
            private IEnumerator<T> sourceEnumerator;
            private bool complete;

            public MemoizedSequence(IEnumerable<T> source)
            {
                this.source = source;
            }

            public IEnumerator<T> GetEnumerator()
            {
                for (int i = 0; ; i++)
                {
                    if (i < items.Count)
                    {
                        yield return items[i];
                        continue;
                    }
                    if (!TryReadNext())
                    {
                        yield break;
                    }
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            private bool TryReadNext()
            {
                if (complete)
                {
                    return false;
                }
                if (sourceEnumerator == null)
                {
                    sourceEnumerator = source.GetEnumerator();
                }
                if (sourceEnumerator.MoveNext())
                {
                    items.Add(sourceEnumerator.Current);
                    return true;
                }
                Dispose();
                return false;
            }

            public void Dispose()
            {
                complete = true;
                source = null;
                if (sourceEnumerator != null)
                {
                    sourceEnumerator.Dispose();
                    sourceEnumerator = null;
                }
            }
        }

        /// <summary>
        /// Starts the tasks of one selection on its scheduler, all under one cancellation token.
        /// </summary>
        private sealed class SelectWorkItem<TSource, TInner, TResult>
        {
            private readonly Func<TSource, CancellationToken, Task<TInner>> selector;
            private readonly TaskScheduler scheduler;
            private readonly CancellationToken cancellationToken;

            public SelectWorkItem(Func<TSource, CancellationToken, Task<TInner>> selector, TaskScheduler scheduler, CancellationToken cancellationToken)
            {
                this.selector = selector;
                this.scheduler = scheduler;
                this.cancellationToken = cancellationToken;
            }

            public bool Canceled { get; private set; }

            internal Task<TInner> Start(TSource item)
            {
                return Task.Factory.StartNew(() => selector(item, cancellationToken), cancellationToken, TaskCreationOptions.None, scheduler).Unwrap();
            }

            internal void OnCanceled()
            {
                Canceled = true;
            }

            /// <summary>
            /// Yields the given tasks as they complete (or in list order when inOrder is set),
            /// with how each ended. A faulted task carries its first exception.
            /// </summary>
            internal static IEnumerable<(CompletionKind, (int, TSource, Task<TInner>), ExceptionDispatchInfo)> Completions(List<(int, TSource, Task<TInner>)> entries, bool inOrder)
            {
                while (entries.Count > 0)
                {
                    int position = inOrder ? 0 : Task.WaitAny(entries.Select(entry => (Task)entry.Item3).ToArray());
                    (int, TSource, Task<TInner>) entry = entries[position];
                    ((IAsyncResult)entry.Item3).AsyncWaitHandle.WaitOne();
                    entries.RemoveAt(position);
                    Task<TInner> task = entry.Item3;
                    if (task.IsFaulted)
                    {
                        yield return (CompletionKind.Faulted, entry, ExceptionDispatchInfo.Capture(task.Exception.InnerException ?? task.Exception));
                    }
                    else if (task.IsCanceled)
                    {
                        yield return (CompletionKind.Canceled, entry, null);
                    }
                    else
                    {
                        yield return (CompletionKind.Completed, entry, null);
                    }
                }
            }
        }

        private sealed partial class ScheduledSelector<TSource, TInner, TResult>
        {
            internal IEnumerable<TResult> Run(ExecutionOptions options)
            {
                return Enumerate(options);
            }

            private sealed partial class SelectIterator
            {
                private IEnumerator<TResult> body;

                /// <summary>
                /// Starts one task per source item, never more than maxDegree at once, and yields
                /// taskSelector's result for each item once its task has ended: in source order
                /// when flag is set, else in completion order. A failed task is handed on like any
                /// other, so its exception surfaces where the task's result is read.
                /// </summary>
                private IEnumerator<TResult> Body()
                {
                    tokenSource = new CancellationTokenSource();
                    skipTokenSourceDispose = false;
                    workItem = new SelectWorkItem<TSource, TInner, TResult>(owner.selector, scheduler ?? TaskScheduler.Default, tokenSource.Token);
                    registration = tokenSource.Token.Register(workItem.OnCanceled);
                    pending = new List<(int, TSource, Task<TInner>)>();
                    index = 0;
                    counter = 0;
                    foreach (TSource item in owner.source)
                    {
                        pending.Add((index, item, workItem.Start(item)));
                        index++;
                        if (maxDegree.HasValue && pending.Count >= Math.Max(1, maxDegree.Value))
                        {
                            completions = SelectWorkItem<TSource, TInner, TResult>.Completions(pending, flag).GetEnumerator();
                            if (completions.MoveNext())
                            {
                                (int, TSource, Task<TInner>) done = completions.Current.Item2;
                                counter++;
                                yield return owner.taskSelector(done.Item2, done.Item3);
                            }
                            completions.Dispose();
                            completions = null;
                        }
                    }
                    completions = SelectWorkItem<TSource, TInner, TResult>.Completions(pending, flag).GetEnumerator();
                    while (completions.MoveNext())
                    {
                        (int, TSource, Task<TInner>) done = completions.Current.Item2;
                        counter++;
                        yield return owner.taskSelector(done.Item2, done.Item3);
                    }
                    FinallyList();
                    FinallyCancellation();
                }

                bool IEnumerator.MoveNext()
                {
                    if (body == null)
                    {
                        maxDegree = maxDegreeArg;
                        scheduler = schedulerArg;
                        flag = flagArg;
                        body = Body();
                    }
                    if (body.MoveNext())
                    {
                        current = body.Current;
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Releases the walk over the pending list.
                /// </summary>
                private void FinallyLoop()
                {
                    pendingEnumerator.Dispose();
                    pendingEnumerator = default;
                }

                /// <summary>
                /// Stops reading completions and cancels the tasks still pending.
                /// </summary>
                private void FinallyList()
                {
                    if (completions != null)
                    {
                        completions.Dispose();
                        completions = null;
                    }
                    if (pending != null && pending.Count > 0 && tokenSource != null)
                    {
                        tokenSource.Cancel();
                    }
                    pending = null;
                }

                TResult IEnumerator<TResult>.Current => current;

                object IEnumerator.Current => current;

                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
                {
                    SelectIterator iterator;
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        iterator = this;
                    }
                    else
                    {
                        iterator = new SelectIterator(0) { owner = owner };
                    }
                    iterator.maxDegreeArg = maxDegreeArg;
                    iterator.schedulerArg = schedulerArg;
                    iterator.flagArg = flagArg;
                    return iterator;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }
    }
}
