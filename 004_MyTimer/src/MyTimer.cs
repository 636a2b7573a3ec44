/*
 * Raises TimeElapsed on a worker thread, started in the constructor, whenever a wait of
 * TimeInterval milliseconds times out. Setting TimeInterval pulses the lock on this object to
 * restart that wait, and Dispose interrupts and joins the worker.
 */
using System.Threading;
using System.ComponentModel;

namespace MyTimer
{
	public delegate void TimeElapsedEvent();

	public class MyTimer: Component
	{
		protected Thread WorkerThread;
		public event TimeElapsedEvent TimeElapsed;
		protected int MilliTimeInterval = 0;

		public MyTimer()
		{
			ThreadStart ts = new ThreadStart(SleepingTimeInterval);
			WorkerThread = new Thread(ts);
			WorkerThread.Start();
		}

		[System.ComponentModel.Description("Die Zeitdauer zwischen zwei Ereignissen")]
		public int TimeInterval
		{
			get
			{
				return MilliTimeInterval;
			}
			set
			{
				// Negative values are ignored, and 0 stops ticking until another set.
				if(value >= 0)
				{
					lock(this)
					{
						MilliTimeInterval = value;
						Monitor.Pulse(this);
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			try
			{
				if(WorkerThread != null)
				{
					// The interrupt ends the worker's wait with ThreadInterruptedException, which
					// the worker catches so that it can exit.
					WorkerThread.Interrupt();
					WorkerThread.Join();
				}
			}
			finally
			{
			}
		}

		private void SleepingTimeInterval()
		{
			lock (this)
			{
				bool Pulsed;

				try
				{
					while (true)
					{
						if (MilliTimeInterval == 0)
							Pulsed=Monitor.Wait(this, Timeout.Infinite);
						else
							Pulsed=Monitor.Wait(this, MilliTimeInterval);
						TimeElapsedEvent handler = TimeElapsed;
						// A pulse makes Wait return true, so changing the interval does not fire
						// the event.
						if (!Pulsed && handler != null)
							handler();
					}
				}
				catch(ThreadInterruptedException)
				{
				}
			}
		}
	}
}
