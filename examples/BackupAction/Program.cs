/*
 * Example of the two libraries in use. BackupAction plays an action plug-in's part; Main plays
 * the scheduler's: it finds the action classes by their attribute, builds each one's
 * configuration data (the repeat interval comes from the command line, default one hour), writes
 * it as XML, reads it back, hands it to a new instance and calls the tagged action method.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using BelneVel.WNS_SchedulerActionAttributes;
using BelneVel.WNS_SchedulerRemoting;

namespace BelneVel.Examples
{
	/// <summary>
	/// An action that only reports what it was configured with.
	/// </summary>
	[SchedulerAction( SchedulerActionType.Time, "Backup", Description = "Backs up the data folder" )]
	public class BackupAction : ISchedulerActionInterface
	{
		/// <summary>
		/// Gets and sets the configuration data handed in by the scheduler.
		/// </summary>
		public SchedulerActionConfigurationData ConfigurationData { get; set; }

		/// <summary>
		/// This action has no configuration pages.
		/// </summary>
		[SchedulerActionConfigurationMethod]
		public ISchedulerActionConfigurationInterface GetConfigurationInterface()
		{
			return null;
		}

		/// <summary>
		/// Prints the configuration the action runs with.
		/// </summary>
		[SchedulerActionMethod]
		public void ExecuteAction()
		{
			Console.WriteLine( "{0} ({1}, {2}): every {3}, enabled {4}", ConfigurationData.ActionName,
				ConfigurationData.ActionDescription, ConfigurationData.ActionType,
				ConfigurationData.RepeatInterval, ConfigurationData.IsActionEnabled );
		}
	}

	/// <summary>
	/// Does with the libraries what a scheduler does.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Runs every action of this assembly once; args[0] is the repeat interval.
		/// </summary>
		public static int Main( string[] args )
		{
			var serializer = new XmlSerializer( typeof( SchedulerActionConfigurationData ) );
			foreach ( var type in Assembly.GetExecutingAssembly().GetTypes() )
			{
				var attribute = type.GetCustomAttribute<SchedulerActionAttribute>();
				if ( attribute == null )
					continue;

				var data = new SchedulerActionConfigurationData
				{
					ActionType = attribute.Type,
					ActionName = attribute.Name,
					ActionDescription = attribute.Description,
					IsActionEnabled = attribute.Enabled,
					ActionAssemblyName = type.Assembly.GetName().Name,
					ActionTypeName = type.FullName,
				};
				try
				{
					data.RepeatIntervalText = args.Length > 0 ? args[0] : "01:00:00";
				}
				catch ( Exception e ) when ( e is FormatException || e is OverflowException )
				{
					Console.Error.WriteLine( "Bad repeat interval '{0}': {1}", args[0], e.Message );
					return 1;
				}

				var xml = new StringWriter();
				serializer.Serialize( xml, data );
				Console.WriteLine( xml );

				var read = (SchedulerActionConfigurationData)serializer.Deserialize( new StringReader( xml.ToString() ) );
				var action = (ISchedulerActionInterface)Activator.CreateInstance( read.ActionAssemblyName, read.ActionTypeName ).Unwrap();
				action.ConfigurationData = read;
				action.GetType().GetMethods().Single( m => m.IsDefined( typeof( SchedulerActionMethodAttribute ) ) ).Invoke( action, null );
			}
			return 0;
		}
	}
}
