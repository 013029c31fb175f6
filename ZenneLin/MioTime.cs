using System;
using System.Diagnostics;

namespace ZenneLin
{
	/// <summary>
	/// Measures the time a process takes; it can be read while it runs.
	/// </summary>
	public class MioTime
	{
		private Stopwatch stopwatch = new Stopwatch();

		public void ResetMesureProcessTime()
		{
			stopwatch.Reset();
		}

		public void StartMesureProcessTime()
		{
			stopwatch.Start();
		}

		public void StopMesureProcessTime()
		{
			stopwatch.Stop();
		}

		/// <summary>
		/// Seconds measured so far.
		/// </summary>
		public double GetPassedProcessTime()
		{
			return stopwatch.Elapsed.TotalSeconds;
		}

		/// <summary>
		/// The time measured so far as "hh:mm:ss.fff".
		/// </summary>
		public string GetPassedProcessFormatedTime()
		{
			return stopwatch.Elapsed.ToString(@"hh\:mm\:ss\.fff");
		}
	}
}
