/*
 * Jobs 3 and 4: SchedulerActionConfigurationData persisted with XmlSerializer and passed by the
 * runtime's serialization.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Linq;
using System.Xml.Serialization;
using BelneVel.WNS_SchedulerRemoting;
using Xunit;

namespace BelneVel.WNS_Scheduler.Tests
{
	public class SchedulerActionConfigurationDataTests
	{
		/// <summary>
		/// Built once and shared by ToXml and FromXml, so every test writes and reads with the same
		/// mapping.
		/// </summary>
		private static readonly XmlSerializer Serializer = new XmlSerializer( typeof( SchedulerActionConfigurationData ) );

		private static SchedulerActionConfigurationData Filled()
		{
			// Gives each checked field a value other than its default, so a field lost in a round
			// trip shows up as a failed comparison.
			return new SchedulerActionConfigurationData
			{
				ActionType = SchedulerActionType.Conditional,
				ActionName = "Backup",
				ActionDescription = "Copies the data folder",
				FirstTimeToExecute = new DateTime( 2026, 12, 24, 8, 0, 0 ),
				LastExecutionTime = new DateTime( 2026, 12, 23, 8, 0, 0 ),
				IsActionEnabled = true,
				RepeatInterval = TimeSpan.FromMinutes( 90 ),
				MinRepeatInterval = TimeSpan.FromMinutes( 5 ),
				ActionId = 7,
				ActionAssemblyName = "BackupAction",
				ActionTypeName = "Example.BackupAction",
				PrivateConfigurationData = "<target>/tmp</target>",
				DependsOnCross = true,
			};
		}

		private static string ToXml( SchedulerActionConfigurationData data )
		{
			var writer = new StringWriter();
			Serializer.Serialize( writer, data );
			return writer.ToString();
		}

		private static SchedulerActionConfigurationData FromXml( string xml )
		{
			return (SchedulerActionConfigurationData)Serializer.Deserialize( new StringReader( xml ) );
		}

		/// <summary>
		/// Compares only the fields the XML keeps; the two flags are checked with True because
		/// Filled sets them true and false is what a lost value would read as.
		/// </summary>
		private static void AssertWrittenFieldsEqual( SchedulerActionConfigurationData data, SchedulerActionConfigurationData read )
		{
			Assert.Equal( data.ActionType, read.ActionType );
			Assert.Equal( data.ActionName, read.ActionName );
			Assert.Equal( data.ActionDescription, read.ActionDescription );
			Assert.Equal( data.FirstTimeToExecute, read.FirstTimeToExecute );
			Assert.True( read.IsActionEnabled );
			Assert.Equal( data.RepeatInterval, read.RepeatInterval );
			Assert.Equal( data.MinRepeatInterval, read.MinRepeatInterval );
			Assert.Equal( data.ActionAssemblyName, read.ActionAssemblyName );
			Assert.Equal( data.ActionTypeName, read.ActionTypeName );
			Assert.Equal( data.PrivateConfigurationData, read.PrivateConfigurationData );
			Assert.True( read.DependsOnCross );
		}

		[Fact]
		public void XmlUsesAttributeElementNamesAndIntervalText()
		{
			var data = Filled();
			// The serializer writes no element for a null string, which the last assertion relies
			// on.
			data.PrivateConfigurationData = null;

			var root = XElement.Parse( ToXml( data ) );

			// IsActionEnabled is stored under the element name Enabled, and a bool is written in
			// lowercase.
			Assert.Equal( "true", (string)root.Element( "Enabled" ) );
			// Intervals go out as TimeSpan text: 90 minutes becomes 01:30:00 and 5 minutes becomes
			// 00:05:00.
			Assert.Equal( "01:30:00", (string)root.Element( "RepeatInterval" ) );
			Assert.Equal( "00:05:00", (string)root.Element( "MinRepeatInterval" ) );
			Assert.Null( root.Element( "IsActionEnabled" ) );
			Assert.Null( root.Element( "PrivateConfigurationData" ) );
		}

		[Fact]
		public void XmlRoundTripKeepsWrittenFieldsAndResetsIgnoredOnes()
		{
			var data = Filled();

			var read = FromXml( ToXml( data ) );

			AssertWrittenFieldsEqual( data, read );
			// LastExecutionTime, ActionId and ConfigurationInterface are not written, so the read
			// copy holds their defaults although Filled set the first two.
			Assert.Equal( default( DateTime ), read.LastExecutionTime );
			Assert.Equal( 0, read.ActionId );
			Assert.Null( read.ConfigurationInterface );
		}

		[Theory]
		[InlineData( "RepeatInterval" )]
		[InlineData( "MinRepeatInterval" )]
		public void IntervalTextThatIsNoTimeSpanFailsTheRead( string element )
		{
			var root = XElement.Parse( ToXml( Filled() ) );
			// Text that TimeSpan parsing rejects, put where the interval text is read back.
			root.Element( element ).Value = "ninety minutes";

			// XmlSerializer wraps any exception thrown while reading in InvalidOperationException,
			// so the parse failure surfaces as that type.
			Assert.Throws<InvalidOperationException>( () => FromXml( root.ToString() ) );
		}

		[Fact]
		public void RuntimeSerializationKeepsEveryField()
		{
			var data = Filled();
			var stream = new MemoryStream();
			// BinaryFormatter copies fields rather than following the XML mapping, so the fields
			// the XML drops are kept too.
			var formatter = new BinaryFormatter();
			formatter.Serialize( stream, data );
			// Rewinds the stream, or Deserialize would start at its end.
			stream.Position = 0;

			var read = (SchedulerActionConfigurationData)formatter.Deserialize( stream );

			AssertWrittenFieldsEqual( data, read );
			Assert.Equal( data.LastExecutionTime, read.LastExecutionTime );
			Assert.Equal( data.ActionId, read.ActionId );
		}
	}
}
