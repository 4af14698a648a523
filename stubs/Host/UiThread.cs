// Stand-in for the phone's UI thread: one thread runs every posted piece of page code in turn, as
// a SynchronizationContext (so awaits in the pages come back to it) and as the MAUI IDispatcher.
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using Microsoft.Maui.Dispatching;

namespace quaderia.Host;

sealed class UiThread : SynchronizationContext, IDispatcher, IDispatcherProvider
{
    [ThreadStatic] static UiThread current;

    readonly BlockingCollection<(SendOrPostCallback Callback, object State)> queue = new();
    readonly Thread thread;
    int pending;
    long lastDone = Environment.TickCount64;

    /// <summary>Runs after each piece of work, as the phone lays out and renders between them.</summary>
    public Action AfterEach { get; set; }

    public Action<Exception> Failed { get; set; }

    public UiThread()
    {
        DispatcherProvider.SetCurrent(this);
        thread = new Thread(Run) { IsBackground = true, Name = "UI" };
        thread.Start();
    }

    void Run()
    {
        current = this;
        SetSynchronizationContext(this);
        foreach (var (callback, state) in queue.GetConsumingEnumerable())
        {
            try
            {
                callback(state);
                AfterEach?.Invoke();
            }
            catch (Exception e)
            {
                Failed?.Invoke(e);
            }
            finally
            {
                lastDone = Environment.TickCount64;
                Interlocked.Decrement(ref pending);
            }
        }
    }

    public override void Post(SendOrPostCallback d, object state)
    {
        Interlocked.Increment(ref pending);
        try
        {
            queue.Add((d, state));
        }
        catch (InvalidOperationException)
        {
            Interlocked.Decrement(ref pending); // the app was closed
        }
    }

    public override void Send(SendOrPostCallback d, object state) => Invoke(() => { d(state); return 0; });

    public override SynchronizationContext CreateCopy() => this;

    /// <summary>Runs f on the UI thread and hands back its result or exception.</summary>
    public T Invoke<T>(Func<T> f)
    {
        if (!IsDispatchRequired)
        {
            return f();
        }
        using var done = new ManualResetEventSlim();
        T result = default;
        ExceptionDispatchInfo error = null;
        Post(_ =>
        {
            try { result = f(); }
            catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            finally { done.Set(); }
        }, null);
        done.Wait();
        error?.Throw();
        return result;
    }

    /// <summary>Waits until nothing is queued and nothing has run for a short while.</summary>
    public void WaitIdle(int quietMs = 40)
    {
        while (Volatile.Read(ref pending) > 0 || Environment.TickCount64 - Volatile.Read(ref lastDone) < quietMs)
        {
            Thread.Sleep(5);
        }
    }

    public void Stop() => queue.CompleteAdding();

    public IDispatcher GetForCurrentThread() => current;

    public bool IsDispatchRequired => Thread.CurrentThread != thread;

    public bool Dispatch(Action action)
    {
        Post(_ => action(), null);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => Dispatch(action));
        return true;
    }

    public IDispatcherTimer CreateTimer() => throw new NotSupportedException("No page uses a dispatcher timer.");
}
