// Stand-in for the phone's UI thread: one thread that runs posted work in order, and the
// synchronization context that brings awaits back to it.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Phone
{
    sealed class MainThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        readonly Thread _thread;

        public MainThread()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == _thread;

        void Run()
        {
            SetSynchronizationContext(this);
            // As on a phone, an exception that nothing handles ends the app.
            foreach (var action in _queue.GetConsumingEnumerable())
                action();
        }

        public override void Post(SendOrPostCallback callback, object state) => _queue.Add(() => callback(state));

        public override void Send(SendOrPostCallback callback, object state) => Invoke(() => { callback(state); return 0; });

        /// <summary>Runs the work on the main thread and waits for its result.</summary>
        public T Invoke<T>(Func<T> work)
        {
            if (IsCurrent)
                return work();
            var result = new TaskCompletionSource<T>();
            _queue.Add(() =>
            {
                try
                {
                    result.SetResult(work());
                }
                catch (Exception e)
                {
                    result.SetException(e);
                }
            });
            return result.Task.GetAwaiter().GetResult();
        }
    }
}
