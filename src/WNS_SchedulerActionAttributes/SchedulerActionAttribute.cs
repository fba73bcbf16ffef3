/*
 * Marks pluggable scheduler action classes and tags their methods by attribute.
 * SchedulerActionAttribute stores the action type, fixed once built, plus a name, description and
 * enabled flag that a usage can also set as named arguments. The two method attributes have no
 * members, so only their presence on a method carries meaning.
 */
using System;

namespace BelneVel.WNS_SchedulerActionAttributes
{
    #region class SchedulerActionAttribute
    /// <summary>
    /// Attribute for defining a class as a scheduler action.
    /// </summary>
    // Only classes may carry this attribute, and since AllowMultiple stays at its default of
    // false, a class can carry it once.
    [System.AttributeUsage( AttributeTargets.Class )]
    public sealed class SchedulerActionAttribute : System.Attribute
    {
        /// <summary>
        /// Indicates the type of the action.  Time-based or Conditional.
        /// </summary>
        public readonly WNS_SchedulerRemoting.SchedulerActionType Type;

        /// <summary>
        /// User-level name of the action.
        /// </summary>
        public string Name;

        /// <summary>
        /// User-level description of the action.
        /// </summary>
        public string Description;

        /// <summary>
        /// Public SchedulerActionAttribute constructor
        /// </summary>
        /// <param name="type">The scheduler action type.  Time-based or Conditional.</param>
        /// <param name="name">User-level action name.</param>
        public SchedulerActionAttribute( WNS_SchedulerRemoting.SchedulerActionType type, string name )
        {
            Type = type;
            // Description starts as the name, so [SchedulerAction(SchedulerActionType.Time,
            // "Backup")] gets "Backup" for both unless Description is set as a named argument.
            Description = Name = name;
            // Actions are enabled unless the usage writes Enabled = false.
            Enabled = true;
        }

        /// <summary>
        /// Can be used to enable/disable actions.
        /// </summary>
        public bool Enabled;




    }
    #endregion
    
    #region method attributes
    /// <summary>
    /// Attribute for identifying the main scheduler action method.
    /// </summary>
    [System.AttributeUsage( AttributeTargets.Method )]
    public sealed class SchedulerActionMethodAttribute : System.Attribute
    {
    }

    /// <summary>
    /// Attribute for identifying the method that holds the configuration
    /// details of the infrastructure action.
    /// </summary>
    [System.AttributeUsage( AttributeTargets.Method )]
    public sealed class SchedulerActionConfigurationMethodAttribute : System.Attribute
    {
    }
    #endregion
}
