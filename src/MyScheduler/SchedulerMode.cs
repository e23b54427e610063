namespace MyScheduler
{
    /// <summary>
    /// Specifies the mode of the Scheduler.
    /// </summary>
    public enum SchedulerMode
    {
        /// <summary>
        /// Day.
        /// </summary>
        Day,

        /// <summary>
        /// Week.
        /// </summary>
        Week,

        /// <summary>
        /// Month.
        /// </summary>
        Month
    }
}
