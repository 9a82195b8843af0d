/*
 * Gives derived classes a guarded dispose pattern. Dispose hands a stored flag to DisposeCore,
 * which runs cleanup only when a check on _disposeState passes; it then calls ReleaseResources,
 * raises Disposed and replaces the handler list. Handlers are added and removed with a lock-free
 * compare-and-swap loop, and the public event ignores changes once IsDisposed is true.
 */
using System;

namespace alleBex
{
    internal abstract class DisposableBase : IDisposable
    {
        private event SenderHandler DisposedInternal
        {
            add
            {
                // Lock-free add: build the combined delegate from a snapshot, then publish it only
                // if the field still holds that snapshot. If another thread changed the field,
                // CompareExchange returns the newer value and the loop retries with it, so no
                // concurrent subscription is lost.
                SenderHandler current = _disposedHandlers;
                for (;;)
                {
                    SenderHandler expected = current;
                    SenderHandler combined =
                        ObjectToCaster3.ToConfiguration(
                            SelfHolder29.Invoke(expected, value));
                    current = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref _disposedHandlers, combined, expected);
                    if ((object)current == (object)expected)
                    {
                        break;
                    }
                }
            }

            remove
            {
                // Same retry loop as add, publishing the list with value removed.
                SenderHandler current = _disposedHandlers;
                for (;;)
                {
                    SenderHandler expected = current;
                    SenderHandler remaining =
                        ObjectToCaster3.ToConfiguration(
                            SingletonHolder0305.Invoke(expected, value));
                    current = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref _disposedHandlers, remaining, expected);
                    if ((object)current == (object)expected)
                    {
                        break;
                    }
                }
            }
        }

        public event SenderHandler Disposed
        {
            add
            {
                // After disposal, subscribing or unsubscribing silently does nothing, because the
                // handler list has already been raised and replaced.
                if (this.IsDisposed)
                {
                    return;
                }

                this.DisposedInternal += value;
            }

            remove
            {
                if (this.IsDisposed)
                {
                    return;
                }

                this.DisposedInternal -= value;
            }
        }

        public bool IsDisposed =>
            this._disposeState ==
            ResourceData.ReadInt32(64144);

        protected void ThrowIfDisposed()
        {
            if (this.IsDisposed)
            {
                throw JadeDune.Invoke(
                    SharedHolder332.Call(
                        InstanceHolder9.Invoke(this)));
            }
        }

        public void Dispose()
        {
            this.DisposeCore(
                ResourceData.ReadInt32(64148) != 0);
        }

        protected virtual void DisposeCore(bool disposing)
        {
            // Cleanup, raising the handlers and the reset all sit behind this check, so a call for
            // which HolderJuliett returns nonzero does nothing.
            if (HolderJuliett.Invoke(ref this._disposeState, ResourceData.ReadInt32(64152),
                    ResourceData.ReadInt32(64156)) == 0)
            {
                StaticHolder464.Invoke(this);
                this.ReleaseResources(disposing);
                // Copying the field into a local means the null check and the call use the same
                // list, even if another thread changes the field in between.
                SenderHandler handlers = this._disposedHandlers;
                if (handlers != null)
                {
                    SelfInstanceHolder59.Call(handlers, this);
                }

                this._disposedHandlers = ConnectorSourceHolder.ConnectorSource;
            }
        }

        protected abstract void ReleaseResources(bool disposing);

        private SenderHandler _disposedHandlers;

        private int _disposeState;
    }
}
