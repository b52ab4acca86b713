using System.Diagnostics;

namespace PhylloTree
{
	/// <summary>
	/// Times a span with the high resolution performance counter; Duration is in seconds.
	/// </summary>
	public class HiPerfTimer
	{
		private Stopwatch stopwatch = new Stopwatch();

		public void Start()
		{
			stopwatch.Reset();
			stopwatch.Start();
		}

		public void Stop()
		{
			stopwatch.Stop();
		}

		/// <summary>
		/// Seconds between the last Start and Stop.
		/// </summary>
		public double Duration
		{
			get { return stopwatch.Elapsed.TotalSeconds;}
		}
	}
}
