/*
 * Holds one action's settings as the object passed between the scheduler and its actions,
 * serializable both by the runtime and by XmlSerializer. XmlSerializer does not write TimeSpan
 * values, so the two TimeSpan fields carry XmlIgnore and are written instead through
 * RepeatIntervalText and MinRepeatIntervalText, which convert them to and from strings under the
 * element names RepeatInterval and MinRepeatInterval. LastExecutionTime, ActionId and
 * ConfigurationInterface are also ignored, so after an XML round trip they hold their default
 * values.
 */
using System;
using System.Xml.Serialization;

namespace BelneVel.WNS_SchedulerRemoting
{
	/// <summary>
	/// This is the class that is passed back and forth between the infrastructure and
	/// pluggable actions.
	/// </summary>
	[Serializable]
	public class SchedulerActionConfigurationData
	{
		/// <summary>
		/// Time or Conditional action.
		/// </summary>
		public SchedulerActionType ActionType;

		/// <summary>
		/// Name of the action.
		/// </summary>
		public string ActionName;

		/// <summary>
		/// Description of the action.
		/// </summary>
		public string ActionDescription;

		/// <summary>
		/// The first time to execute this action.
		/// </summary>
		public DateTime FirstTimeToExecute;
		
		/// <summary>
		/// The last execution time of the action.
		/// </summary>
		[XmlIgnore]
		public DateTime LastExecutionTime;

		/// <summary>
		/// Is the action active?
		/// </summary>
		[XmlElement("Enabled")]
		public bool IsActionEnabled;

		/// <summary>
		/// The amount of time between executions of this action.
		/// </summary>
		[XmlIgnore]
		public TimeSpan RepeatInterval;

		/// <summary>
		/// The amount of time between possible executions of this action, this is used by
		/// the conditional actions to determine how they should measure the RepeatInterval.
		/// </summary>
		[XmlIgnore]
		public TimeSpan MinRepeatInterval;


		/// <summary>
		/// A unique id that identifies the action to the infrastructure.
		/// </summary>
		[XmlIgnore]
		public ushort ActionId;

		/// <summary>
		/// The assembly name of the action
		/// </summary>
		public string ActionAssemblyName;

		/// <summary>
		/// The class name of the action
		/// </summary>
		public string ActionTypeName;

		/// <summary>
		/// Private configuration data.
		/// </summary>
		[XmlElement( IsNullable = false )]
		public string PrivateConfigurationData;

		/// <summary>
		/// This action depends on the results of a Cross Assignment
		/// </summary>
		public bool DependsOnCross;

        /// <summary>
        /// Internal property -- supports legacy infrastructure actions
        /// </summary>
        [ XmlElement( "RepeatInterval" ) ]
        public string RepeatIntervalText
        {
            get
            {
                // TimeSpan.ToString gives the constant format, so 90 minutes is written as
                // "01:30:00" and one day two hours as "1.02:00:00".
                return RepeatInterval.ToString();
            }
            set
            {
                // Reads back the text the getter writes; null, badly formed or out-of-range text
                // throws, which fails the whole XML deserialization.
                RepeatInterval = TimeSpan.Parse( value );
            }
        }

        /// <summary>
        /// Internal property -- supports legacy infrastructure actions
        /// </summary>
        [ XmlElement( "MinRepeatInterval" ) ]
        public string MinRepeatIntervalText
        {
            get
            {
                // Same string form as RepeatIntervalText, for example "00:05:00" for five minutes.
                return MinRepeatInterval.ToString();
            }
            set
            {
                // Parses like the RepeatIntervalText setter, with the same exceptions on bad text.
                MinRepeatInterval = TimeSpan.Parse( value );
            }
        }

        /// <summary>
        /// Reference to the action's
        /// ISchedulerActionConfigurationInterface.  Does not need to persist.
        /// </summary>
        [XmlIgnore]
		public ISchedulerActionConfigurationInterface ConfigurationInterface;
	}
}
