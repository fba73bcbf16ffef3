using System.Windows.Forms;

namespace BelneVel.WNS_SchedulerRemoting
{
	/// <summary>
	/// This interface must be implemented by all infrastructure actions in order to
	/// provide a UI to the users for executing/modifying/testing and configuring infrastructure
	/// actions.
	/// </summary>
	public interface ISchedulerActionConfigurationInterface
	{

		/// <summary>
		/// This method returns the next page of the configuration wizard.
		/// </summary>
		/// <param name="bFirstPage">Is this the first page of the wizard?</param>
		/// <param name="configData">The configuration data, is added to the wizard
		/// control's Tag.</param>
		/// <returns>A control that is the next page of the wizard.</returns>
		Control GetNextPage( bool bFirstPage, ref SchedulerActionConfigurationData configData );

		/// <summary>
		/// This method returns the previous page of the configuration wizard.
		/// </summary>
		/// <param name="configData">Configuration data that is returned to the caller.</param>
		/// <returns>A control that is the previous page of the wizard.</returns>
		Control GetPreviousPage( ref SchedulerActionConfigurationData configData );

		/// <summary>
		/// Checks to see if the configuration has been changed since the user clicked
		/// on the "Accept" button.
		/// </summary>
		bool IsDirty();

		/// <summary>
		/// A check that is used by the infrastructure to determine if the "&lt;&lt;Previous"
		/// button should be enabled.
		/// </summary>
		/// <returns>Returns true if the "&lt;&lt;Previous" button should be enabled.</returns>
		bool HasPrevious();
		
		/// <summary>
		/// A check that is used by the infrastructure to determine if the "Next&gt;&gt;"
		/// button should be enabled.
		/// </summary>
		/// <returns>Returns true if the "Next&gt;&gt;" button should be enabled.</returns>
		bool HasNext();
		
		/// <summary>
		/// This is called by the infrastructure when the user clicks on the accept button.
		/// </summary>
		/// <param name="configData">This is the configuration data that is returned back
		/// to the infrastructure.  It progresses through the ISchedulerActionInterface.ConfigurationData
		/// property.</param>
		/// <returns>Returns true if the action is reconfigured successfully.</returns>
		bool Accept( ref SchedulerActionConfigurationData configData );
	}
}
