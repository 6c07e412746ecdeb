// Stands in for the ThrottleDebounce package (Debouncer.Debounce, RateLimitedFunc): calls made in quick
// succession run the wrapped function once, at the leading and/or trailing edge of the wait.
namespace ThrottleDebounce;

/// <summary>A rate-limited function: returns the result of the last run (default when none ran yet).</summary>
public delegate TResult? RateLimitedFunc<TResult>();

public static class Debouncer
{
    public static RateLimitedFunc<TResult> Debounce<TResult>(Func<TResult> func, TimeSpan wait, bool leading = false, bool trailing = true)
    {
        var gate = new object();
        Timer? timer = null;
        TResult? lastResult = default;
        var pending = false;

        return () =>
        {
            var runNow = false;
            lock (gate)
            {
                if (timer is null)
                {
                    runNow = leading;
                    pending = !leading && trailing;
                }
                else
                {
                    pending = trailing;
                }

                timer?.Dispose();
                timer = new Timer(_ =>
                {
                    bool run;
                    lock (gate)
                    {
                        run = pending;
                        pending = false;
                        timer?.Dispose();
                        timer = null;
                    }

                    if (run)
                    {
                        var result = func();
                        lock (gate) lastResult = result;
                    }
                }, null, wait, Timeout.InfiniteTimeSpan);
            }

            if (runNow)
            {
                var result = func();
                lock (gate) lastResult = result;
            }

            lock (gate) return lastResult;
        };
    }
}
