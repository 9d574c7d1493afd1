/*
 * Holds one polling sample: the operations, the time they were last refreshed, and a write-only
 * stop event handed on to them.
 */
using System;
using System.Threading;
namespace IPSLAMonitor
{
	internal class IPSLAPollingContext
	{
		public DateTime sampleTime;
		public IPSLAOperations ops = new IPSLAOperations();

		public ManualResetEvent stopEvent {
			set {
				ops.stopEvent = value;
			}
		}
		
		public IPSLAPollingContext()
		{
			ops.LoadOperationsFromFile();
		}

		public IPSLAPollingContext(IPSLAOperations aOps)
		{
			ops = aOps;
		}
	}
}
