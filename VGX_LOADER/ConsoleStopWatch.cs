/*
 * Wraps a Stopwatch to print elapsed milliseconds to the console. Each Push prints the time since
 * Start or the previous Push, then restarts the watch. The finalizer prints the last interval at
 * garbage collection, whose timing is not fixed.
 */
using System;
using System.Diagnostics;

namespace VGX_LOADER
{
	/// <summary>
	/// 開発用 : MfcのCStopWatchの真似
	/// </summary>
	public class ConsoleStopWatch
	{
		private Stopwatch _watch;

		public ConsoleStopWatch()
		{
			_watch = new Stopwatch();
		}
		~ConsoleStopWatch()
		{
			_watch.Stop();
			Console.WriteLine("end : " + _watch.ElapsedMilliseconds.ToString() + "ms");
		}
		/// <summary>
		/// 計測開始
		/// </summary>
		public void Start()
		{
			_watch.Start();
		}
		/// <summary>
		/// 途中経過時間を出力
		/// </summary>
		/// <param name="str"></param>
		public void Push(string str)
		{
			_watch.Stop();
			Console.WriteLine(str + " : " + _watch.ElapsedMilliseconds.ToString() + "ms");
			_watch.Reset();
			_watch.Start();
		}
	}
}
