using System;
using System.Threading;
using System.Threading.Tasks;

namespace EvleRel.Utils
{
    /// <summary>
    /// Only the last call within the delay runs; every earlier pending call is cancelled. One
    /// instance shares its state with every action it creates.
    /// </summary>
    public class DebounceDispatcher
    {
        private const int DefaultDebounceDelay = 500;
        private Task _debounceTask;
        private CancellationTokenSource _debounceTaskCancellationSource;
        private readonly object _lock = new object();

        public Action Debounce(Action function, int delay = DefaultDebounceDelay)
        {
            return new Action(() =>
            {
                lock (_lock)
                {
                    if (_debounceTask != null)
                    {
                        _debounceTaskCancellationSource.Cancel();
                        _debounceTaskCancellationSource.Dispose();
                        _debounceTask = null;
                    }

                    var cancellationSource = _debounceTaskCancellationSource = new CancellationTokenSource();

                    // NotOnCanceled means an earlier call that was superseded never runs its function;
                    // the function runs on a pool thread, not the UI thread. Once it has run, the
                    // state is cleared only if no newer call has replaced it meanwhile.
                    _debounceTask = Task.Delay(delay, cancellationSource.Token)
                        .ContinueWith((task) => 
                        {
                            function?.Invoke();
                            lock (_lock)
                            {
                                if (_debounceTaskCancellationSource != cancellationSource)
                                    return;
                                _debounceTask = null;
                                _debounceTaskCancellationSource.Dispose();
                            }
                        }, TaskContinuationOptions.NotOnCanceled);
                }
            });
        }
    }
}
