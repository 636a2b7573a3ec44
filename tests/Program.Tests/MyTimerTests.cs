/*
 * Checks that MyTimer raises TimeElapsed and that Dispose ends its worker thread, which the test
 * reads through a subclass exposing the protected WorkerThread.
 */
using System.Threading;
using Xunit;

namespace Tests
{
    public class MyTimerTests
    {
        class WatchedTimer : MyTimer.MyTimer
        {
            public Thread Worker { get { return WorkerThread; } }
        }

        [Fact]
        public void RaisesTimeElapsedAndStopsOnDispose()
        {
            WatchedTimer timer = new WatchedTimer();
            try
            {
                ManualResetEventSlim elapsed = new ManualResetEventSlim();
                timer.TimeElapsed += elapsed.Set;
                timer.TimeInterval = 50;
                // A negative interval is expected to be ignored, leaving 50.
                timer.TimeInterval = -1;
                Assert.Equal(50, timer.TimeInterval);
                Assert.True(elapsed.Wait(10000));
            }
            finally
            {
                timer.Dispose();
            }
            // Checked right after Dispose returns, so the worker must have stopped by then.
            Assert.False(timer.Worker.IsAlive);
        }
    }
}
