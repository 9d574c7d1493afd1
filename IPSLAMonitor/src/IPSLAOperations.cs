using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;

namespace IPSLAMonitor
{
    /// <summary>
    /// The configured operations, kept as XML in one file in the user's application-data folder.
    /// </summary>
    internal class IPSLAOperations : List<IPSLAOperation>
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<IPSLAOperation>));

        /// <summary>
        /// Set when polling should stop; RefreshResults then throws StopPollingException.
        /// </summary>
        public ManualResetEvent stopEvent;

        private static string FileName
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "IPSLAMonitor"), "IPSLAOperations.xml");
            }
        }

        public void LoadOperationsFromFile()
        {
            LoadOperationsFromFile(true);
        }

        /// <summary>
        /// A missing file gives an empty list. With validate, each operation is looked up on the
        /// router, and those not found there are marked nonexistent.
        /// </summary>
        public void LoadOperationsFromFile(bool validate)
        {
            Clear();
            if (!File.Exists(FileName))
                return;

            using (FileStream file = File.OpenRead(FileName))
            {
                AddRange((List<IPSLAOperation>)serializer.Deserialize(file));
            }

            if (validate)
            {
                foreach (IPSLAOperation op in this)
                {
                    if (!op.Validate())
                        op.OperationStatus = OPStatus.nonexistent;
                }
            }
        }

        public void SaveOperationsToFile()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            using (FileStream file = File.Create(FileName))
            {
                serializer.Serialize(file, new List<IPSLAOperation>(this));
            }
        }

        /// <summary>
        /// Reads every operation's latest result, each on a thread of its own, and waits for them all.
        /// </summary>
        public void RefreshResults()
        {
            List<Thread> threads = new List<Thread>();
            foreach (IPSLAOperation op in this)
            {
                Thread thread = new Thread(op.RefreshThreadProc);
                thread.Name = "Refresh " + op.OperationName;
                threads.Add(thread);
                thread.Start();
            }

            foreach (Thread thread in threads)
                thread.Join();

            if (stopEvent != null && stopEvent.WaitOne(0, false))
                throw new StopPollingException();
        }
    }
}
