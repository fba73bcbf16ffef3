/*
 * Lets a client list configured actions and send one changed action back.
 */
namespace BelneVel.WNS_SchedulerRemoting
{
	public interface ISchedulerService
	{
		SchedulerActionConfigurationData[] GetActions();
		void ChangeAction( SchedulerActionConfigurationData actionData );
	}
}
