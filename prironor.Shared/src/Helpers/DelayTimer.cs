/*
 * Runs an optional action once after a delay, on the dispatcher of the calling thread; the tick
 * handler stops the timer after its first tick.
 */
using System;
using System.Windows.Threading;

namespace prironor.Shared.Helpers;

public static class DelayTimer
{
    public static void Delay(int millisecond, Action action = null)
    {
        DispatcherTimer timer = new DispatcherTimer();
        timer.Tick += (o, e) =>
        {
            action?.Invoke();
            timer.Stop();
        };
        timer.Interval = TimeSpan.FromMilliseconds(millisecond); 
        timer.Start();
    }
}
