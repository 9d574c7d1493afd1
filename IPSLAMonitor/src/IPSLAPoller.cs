using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
namespace IPSLAMonitor
{
	/// <summary>
	/// Indicates polling should stop.
	/// </summary>
	internal class StopPollingException : Exception
	{
		public StopPollingException() {}
	}
	
	/// <summary>
	/// Polls the IP SLA operations and reports data back to a calling thread.
	/// Use the Start and Stop methods to control polling.
	/// </summary>
	internal class IPSLAPoller
	{
        private ISynchronizeInvoke toNotify;
        private IPSLAResultsReady onResultsReady;
        private IPSLAError onError;
        private Thread pollingThread;
        private ManualResetEvent stopEvent;

		/// <summary>
		/// Create a new instance.
		/// </summary>
		/// <param name="onResultsReady">Delegate to pass updated IPSLAPollingContext objects to.</param>
		public IPSLAPoller(ISynchronizeInvoke toNotify, IPSLAResultsReady onResultsReady, IPSLAError onError)
		{
			this.toNotify = toNotify;
			this.onResultsReady = onResultsReady;
            this.onError = onError;
		}
		
		/// <summary>
		/// Start polling in a seperate thread.
		/// </summary>
		public void Start()
		{
			// Restarting waits for any earlier loop to exit first, so two polling threads never
			// run at once.
			if(pollingThread != null) {
				Stop(true);
			}
			
			pollingThread = new Thread(new ThreadStart(PollingLoop));
			pollingThread.Name = "IPSLAPoller";
			// The event is created before the thread starts, so the new loop never sees the
			// previous, already signaled event. No loop waits on the previous one any more.
			if(stopEvent != null) {
				stopEvent.Close();
			}
			stopEvent = new ManualResetEvent(false);
			pollingThread.Start();
		}
		
		/// <summary>
		/// Stop polling.
		/// </summary>
		/// <param name="waitForExit">True to block until the polling thread has 
		/// completed, false to just signal the polling thread to complete and 
		/// return immediately.</param>
		public void Stop(bool waitForExit)
		{
			if(stopEvent != null) {
				stopEvent.Set();
			}

			if(waitForExit && pollingThread != null) {
				pollingThread.Join();
			}
			
			// With waitForExit false, the old thread may still be finishing its current poll after
			// this returns, so it is kept for the next Start to wait for.
			if(waitForExit) {
				pollingThread = null;
			}
		}
		
		/// <summary>
		/// The main polling loop. Exits when the stopEvent is signaled.
		/// </summary>
		private void PollingLoop()
		{
			IPSLAPollingContext context = null;
			
			// The first poll runs at once; later ones follow 30-second waits, and signaling
			// stopEvent ends a wait early.
			do {
				bool bSuccess = true;

				// poll the current status
				try {
					context = Poll(context);
				}
				catch(StopPollingException) {
					Trace.TraceError("Caught StopPollingException. Stopping.");
					break;
				}
				catch(Exception exc) {
					Trace.TraceError("Exception during polling: {0}", exc);
					// Nothing is reported once stop is requested; a failed Invoke is only traced
					// so polling continues.
					if(toNotify != null && onError != null && !ShouldStop) {
						try {
                            toNotify.Invoke(onError, new Object[] { exc });
						}
						catch(InvalidOperationException exc2) {
							Trace.TraceError("Exception reporting polling error: {0}", exc2);
						}
					}
					// On failure, context keeps its earlier value, or stays null so the next poll
					// builds a new one.
					bSuccess = false;
				}
				
				// report results to the calling thread
				if(bSuccess && toNotify != null && onResultsReady != null && !ShouldStop) {
					try {
                        // Every report passes the same context instance, which later polls update
                        // in place.
                        toNotify.Invoke(onResultsReady, new Object[] { context });
					}
					catch(InvalidOperationException exc) {
						Trace.TraceError("Exception reporting polling results: {0}", exc);
					}
				}
				
			} while(stopEvent != null && !stopEvent.WaitOne(TimeSpan.FromSeconds(30), false));
		}
		
		private bool ShouldStop { 
		    get { 
				// A missing event counts as a stop request.
				return stopEvent == null || stopEvent.WaitOne(TimeSpan.Zero, false); 
			}
		}
				
		/// <summary>
		/// Get current operation results.
		/// </summary>
		/// <param name="previous">If null a new context will be initialized, 
		/// otherwise the values in previous will be updated.</param>
		/// <returns>Populated context object.</returns>
		private IPSLAPollingContext Poll(IPSLAPollingContext previous)
		{			                		               
			return GetCurrentValues(previous);
		}
		        
		/// <summary>
		/// Synchronously populate a context object with current values. 
		/// </summary>
		/// <param name="previous">If null a new context will be initialized, 
		/// otherwise the values in previous will be updated.</param>
		/// <returns>Populated context object.</returns>
		private IPSLAPollingContext GetCurrentValues(IPSLAPollingContext previous)
		{
			IPSLAPollingContext retval = previous;
			
			// Operations are loaded from file only on the first poll; later polls refresh them.
			if(previous == null) {
				retval = new IPSLAPollingContext();
				retval.stopEvent = stopEvent;
			}
			
			retval.ops.RefreshResults();
			retval.sampleTime = DateTime.Now;

			return retval;
		}
	}
}
