/*
 * Jobs 1 and 2: an action class marked with SchedulerActionAttribute, and its main and
 * configuration methods tagged with the two method attributes, all read back by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using BelneVel.WNS_SchedulerActionAttributes;
using BelneVel.WNS_SchedulerRemoting;
using Xunit;

namespace BelneVel.WNS_Scheduler.Tests
{
	public class SchedulerActionAttributeTests
	{
		/// <summary>
		/// Only the two positional arguments are given, so the first test sees the defaults:
		/// Description equal to Name and Enabled true.
		/// </summary>
		[SchedulerAction( SchedulerActionType.Time, "Backup" )]
		private class BackupAction
		{
			[SchedulerActionMethod]
			public void Run() { }

			[SchedulerActionConfigurationMethod]
			public void Configure() { }

			/// <summary>
			/// Carries neither tag, so the Single lookups in the reflection test must skip it;
			/// Single throws if no method or more than one matches.
			/// </summary>
			public void Other() { }
		}

		/// <summary>
		/// Named arguments set Description and Enabled, overriding both defaults that BackupAction
		/// keeps.
		/// </summary>
		[SchedulerAction( SchedulerActionType.Conditional, "Cleanup", Description = "Removes old files", Enabled = false )]
		private class CleanupAction
		{
		}

		[Fact]
		public void MarkedClassGivesTypeAndNameWithDefaultsThatNamedArgumentsOverride()
		{
			var backup = typeof( BackupAction ).GetCustomAttribute<SchedulerActionAttribute>();
			var cleanup = typeof( CleanupAction ).GetCustomAttribute<SchedulerActionAttribute>();

			Assert.Equal( SchedulerActionType.Time, backup.Type );
			Assert.Equal( "Backup", backup.Name );
			Assert.Equal( "Backup", backup.Description );
			Assert.True( backup.Enabled );
			Assert.Equal( SchedulerActionType.Conditional, cleanup.Type );
			Assert.Equal( "Cleanup", cleanup.Name );
			Assert.Equal( "Removes old files", cleanup.Description );
			Assert.False( cleanup.Enabled );
		}

		[Fact]
		public void TaggedMethodsAreFoundByReflection()
		{
			// GetMethods returns the public methods, inherited object methods included, and none
			// of those carry the tags.
			var methods = typeof( BackupAction ).GetMethods();

			Assert.Equal( "Run", methods.Single( m => m.IsDefined( typeof( SchedulerActionMethodAttribute ) ) ).Name );
			Assert.Equal( "Configure", methods.Single( m => m.IsDefined( typeof( SchedulerActionConfigurationMethodAttribute ) ) ).Name );
		}

		[Theory]
		[InlineData( typeof( SchedulerActionAttribute ), AttributeTargets.Class )]
		[InlineData( typeof( SchedulerActionMethodAttribute ), AttributeTargets.Method )]
		[InlineData( typeof( SchedulerActionConfigurationMethodAttribute ), AttributeTargets.Method )]
		public void AttributesAreForTheirTargetOnlyAndOnce( Type attributeType, AttributeTargets targets )
		{
			// Read from the attribute class itself, which tells where the compiler lets the
			// attribute be applied.
			var usage = attributeType.GetCustomAttribute<AttributeUsageAttribute>();

			// ValidOn must equal the single target exactly, so a combined value such as Class |
			// Method would fail.
			Assert.Equal( targets, usage.ValidOn );
			// With AllowMultiple false, applying the attribute twice to one class or method does
			// not compile.
			Assert.False( usage.AllowMultiple );
		}
	}
}
