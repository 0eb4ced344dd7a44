/*
 * Tracks one background job's cancellation source and task so callers can start, cancel, reset and
 * stop it. A caller gets a source from EnsureTokenSource or ResetTokenSource, registers the task
 * with SetRunningTask, and clears both with MarkAsStopped.
 */
namespace DorvoTix.Helper
{
    public class JobOperation : IDisposable
    {
        public CancellationTokenSource? CancellationTokenSource { get; private set; }
        private Task? _runningTask;

        /// <summary>
        /// False when no task is registered or once it has finished, faulted or been cancelled.
        /// </summary>
        public bool IsRunning => _runningTask != null && !_runningTask.IsCompleted;

        public void EnsureTokenSource()
        {
            // A source that was already cancelled cannot be reused, so it is replaced.
            if (CancellationTokenSource == null || CancellationTokenSource.IsCancellationRequested)
            {
                CancellationTokenSource?.Dispose();
                CancellationTokenSource = new CancellationTokenSource();
            }
        }

        public void ResetTokenSource()
        {
            try { CancellationTokenSource?.Cancel(); } catch { }
            try { CancellationTokenSource?.Dispose(); } catch { }
            CancellationTokenSource = new CancellationTokenSource();
        }

        public void SetRunningTask(Task task)
        {
            _runningTask = task;
        }

        public void MarkAsStopped()
        {
            try { CancellationTokenSource?.Cancel(); } catch { }
            try { CancellationTokenSource?.Dispose(); } catch { }
            // Left null, so the next start needs EnsureTokenSource or ResetTokenSource first.
            CancellationTokenSource = null;
            _runningTask = null;
        }

        public void Cancel()
        {
            try
            {
                if (CancellationTokenSource != null && !CancellationTokenSource.IsCancellationRequested)
                {
                    CancellationTokenSource.Cancel();
                }
            }
            catch { }
        }

        public void Dispose()
        {
            try { CancellationTokenSource?.Dispose(); } catch { }
        }
    }
}
