using System;
using System.Threading;

namespace MyTimerExample
{
	// Shows the MyTimer component at work: a tick every 300 ms for about a second.
	public class TimerExample
	{
		public static void Main()
		{
			int Ticks = 0;
			MyTimer.MyTimer Timer = new MyTimer.MyTimer();
			Timer.TimeElapsed += delegate()
			{
				Ticks++;
				Console.WriteLine("Tick " + Ticks);
			};
			Timer.TimeInterval = 300;
			Thread.Sleep(1000);
			// Dispose ends the worker thread, which would otherwise keep the process alive.
			Timer.Dispose();
			Console.WriteLine("Ticks: " + Ticks);
		}
	}
}
