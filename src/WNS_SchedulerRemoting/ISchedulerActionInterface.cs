namespace BelneVel.WNS_SchedulerRemoting
{
	/// <summary>
	/// This is the interface that must be implemented by a scheduler action in order to gain
	/// access to the configuration and execution capabilities of the infrastructure.
	/// </summary>	
	public interface ISchedulerActionInterface
	{
		/// <summary>
		/// Gets and sets the pluggable configuration data.
		/// </summary>
		SchedulerActionConfigurationData ConfigurationData{get;set;}

		/// <summary>
		/// Should return a reference to an object that implements the ISchedulerActionConfigurationInterface.
		/// </summary>
		ISchedulerActionConfigurationInterface GetConfigurationInterface();

		/// <summary>
		/// Informs the pluggable action to execute.
		/// </summary>
		void ExecuteAction();
	}
}
