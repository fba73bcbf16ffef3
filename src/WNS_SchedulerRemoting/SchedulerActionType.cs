namespace BelneVel.WNS_SchedulerRemoting
{
    /// <summary>
    /// Identifies the type of infrastructure action.
    /// </summary>
    public enum SchedulerActionType
    {
        /// <summary>
        /// Time based actions.
        /// </summary>
        Time = 1,

        /// <summary>
        /// Actions that can eliminate execution of other actions.
        /// </summary>
        Conditional = 2,
    }
}
