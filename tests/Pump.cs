using System;
using System.Threading;
using System.Windows.Threading;
using Xunit;

namespace OnlineOrdering.Tests
{
    /// <summary>
    /// Waits as the UI thread would: runs what was posted to this thread's dispatcher (completed RIA
    /// operations, DispatcherTimer ticks) until the condition holds.
    /// </summary>
    internal static class Pump
    {
        public static void Until(Func<bool> condition, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                var frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
                Dispatcher.PushFrame(frame);
                Thread.Sleep(1);
            }
        }
    }
}
