// Stand-in for Android.OS.Looper: the main thread's message queue. The phone pumps it with RunUntilIdle;
// the thread that pumps is the main thread while it does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper
    {
        private const int SettleMs = 50;
        private static readonly TimeSpan TimerHorizon = TimeSpan.FromSeconds(1);

        private readonly object _lock = new object();
        private readonly Queue<Action> _queue = new Queue<Action>();
        private readonly List<(DateTime Due, TimeSpan Interval, Func<bool> Callback)> _timers = new List<(DateTime, TimeSpan, Func<bool>)>();
        private int _operations;
        private Thread _thread;

        public static Looper MainLooper { get; } = new Looper();

        /// <summary>True on the thread that is pumping this looper.</summary>
        internal bool IsCurrentThread => _thread == Thread.CurrentThread;

        public void Post(Action action)
        {
            lock (_lock)
            {
                _queue.Enqueue(action);
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>Runs callback every interval on the main thread until it returns false.</summary>
        internal void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (_lock)
            {
                _timers.Add((DateTime.UtcNow + interval, interval, callback));
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>Drops all queued work, timers and outstanding async-void counts: the app's process has ended.</summary>
        public void Clear()
        {
            lock (_lock)
            {
                _queue.Clear();
                _timers.Clear();
                _operations = 0;
            }
        }

        /// <summary>
        /// Runs queued work and due timers on the calling thread until the queue is empty, no async-void
        /// operation is outstanding, no timer is due within a second and nothing arrived for a short
        /// settle period (true), or until the timeout (false). While awaitingUser answers true (the app waits for
        /// the user's answer), outstanding async-void operations do not keep it busy.
        /// </summary>
        public bool RunUntilIdle(int timeoutMs = 10000, Func<bool> awaitingUser = null)
        {
            var clock = Stopwatch.StartNew();
            var previousContext = SynchronizationContext.Current;
            var previousThread = _thread;
            _thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            try
            {
                var quietSince = clock.ElapsedMilliseconds;
                while (true)
                {
                    var next = Next();
                    if (next != null)
                    {
                        next();
                        quietSince = clock.ElapsedMilliseconds;
                        continue;
                    }
                    lock (_lock)
                    {
                        var busy = _operations > 0 && awaitingUser?.Invoke() != true || _timers.Exists(t => t.Due <= DateTime.UtcNow + TimerHorizon);
                        if (!busy && clock.ElapsedMilliseconds - quietSince >= SettleMs)
                            return true;
                        if (clock.ElapsedMilliseconds >= timeoutMs)
                            return false;
                        if (_queue.Count == 0)
                            Monitor.Wait(_lock, 10);
                    }
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previousContext);
                _thread = previousThread;
            }
        }

        private Action Next()
        {
            lock (_lock)
            {
                if (_queue.Count > 0)
                    return _queue.Dequeue();
                var index = _timers.FindIndex(t => t.Due <= DateTime.UtcNow);
                if (index < 0)
                    return null;
                var timer = _timers[index];
                _timers.RemoveAt(index);
                return () =>
                {
                    if (timer.Callback())
                        StartTimer(timer.Interval, timer.Callback);
                };
            }
        }

        private void OperationChanged(int delta)
        {
            lock (_lock)
            {
                _operations += delta;
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Sends awaits back to the looper and counts async-void methods, so RunUntilIdle waits for them.
        /// </summary>
        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper _looper;

            public LooperSynchronizationContext(Looper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_looper.IsCurrentThread)
                {
                    d(state);
                    return;
                }
                using var done = new ManualResetEventSlim();
                _looper.Post(() =>
                {
                    try { d(state); }
                    finally { done.Set(); }
                });
                done.Wait();
            }

            public override void OperationStarted() => _looper.OperationChanged(1);

            public override void OperationCompleted() => _looper.OperationChanged(-1);

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
