namespace IPSLAMonitor.UIControls
{
    /// <summary>
    /// Status display.
    /// </summary>
    public enum StatusType
    {
        /// <summary>
        /// No status available
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The operation is healthy or healthier than before.
        /// </summary>
        OK = 1,

        /// <summary>
        /// Something changed, but the operation status isn't drastically different.
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Something changed which is considered urgent.
        /// </summary>
        Critical = 3
    }
}
