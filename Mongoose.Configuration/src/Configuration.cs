using Mongoose.Common.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Script.Serialization;
using Mongoose.Common.Data.Scheduling;
using System;
using System.Collections.Generic;
using Mongoose.Common;
using Mongoose.Common.Attributes;
using SxL.Common;
using Newtonsoft.Json;

namespace Mongoose.Configuration
{
	/// <summary>
	/// Represents a parameter that accepts parameter arguments as mapped to its <see cref="ParameterSet.Parameters"/> collection.
	/// </summary>
	public class ParameterSet : EntityBase<int>, IParameterized, Common.Data.IBindingInformation, ITooltip, IParentableConfigurationItem, IVisibility
	{
		/// <summary>
		/// The name of the parameter
		/// </summary>
		[MaxLength(255)]
		public string Name { get; set; }
		/// <summary>
		/// The tooltip of the parameter
		/// </summary>
		[StringLength(500)]
		public string Tooltip { get; set; }
		/// <summary>
		/// Indicates if the value of the parameter is a collection
		/// </summary>
		public bool IsCollection { get; set; }
		/// <summary>
		/// Visibility configuration for this input
		/// </summary>
		[NotMapped]
		public Visibility Visibility
		{
			get
			{
				try
				{
					// Any exception from deserializing VisibilityRaw, such as malformed JSON, is
					// swallowed, so this getter returns null instead of throwing. Callers must
					// treat a null Visibility as having no visibility rules.
					return JsonConvert.DeserializeObject<Visibility>(VisibilityRaw);

				}
				catch (Exception)
				{
					return null;
				}
			}
			set
			{
				var sVisibility = value.ToJSON();
				// An empty serialized result is stored as null, so VisibilityRaw holds either null
				// or non-empty JSON and never an empty string.
				VisibilityRaw = string.IsNullOrEmpty(sVisibility) ? null : sVisibility;
			}
		}
		/// <summary>
		/// The raw JSON string containing the visibility configuration for this input
		/// </summary>
		public string VisibilityRaw { get; private set; }
		/// <summary>
		/// The name or path to the assembly file that is used when retrieving possible values
		/// </summary>
		[MaxLength(4000)]
		public string AssemblyFile { get; set; }
		/// <summary>
		/// The qualified class name of the class to extract possible values
		/// </summary>
		[MaxLength(4000)]
		public string ClassName { get; set; }
		/// <summary>
		/// The minimum number of <see cref="Parameter"/>s permitted in the associated <see cref="ParameterSet.Parameters"/> collection
		/// </summary>
		public int Minimum { get; set; }
		/// <summary>
		/// The maximum number of <see cref="Parameter"/>s permitted in the associated <see cref="ParameterSet.Parameters"/> collection
		/// </summary>
		public int Maximum { get; set; }

		/// <summary>
		/// The FK ID column to the associated <see cref="ProcessConfiguration"/> of this instance.
		/// </summary>		
		[ForeignKey("ParentProcessConfiguration")]
		public int? ParentProcessConfigurationId { get; set; }
		/// <summary>
		/// The associated <see cref="ProcessConfiguration"/> that this <see cref="ParameterSet"/> may be applied to
		/// </summary>
		[NotTraverseable]
		[ScriptIgnore]
		public virtual ProcessConfiguration ParentProcessConfiguration { get; set; }
		/// <summary>
		/// The FK ID column to the associated <see cref="RestConfiguration"/> of this instance.
		/// </summary>		
		[ForeignKey("ParentRestConfiguration")]
		public int? ParentRestConfigurationId { get; set; }
		/// <summary>
		/// The associated <see cref="RestConfiguration"/> that this <see cref="ParameterSet"/> may be applied to
		/// </summary>
		[NotTraverseable]
		[ScriptIgnore]
		public virtual RestConfiguration ParentRestConfiguration { get; set; }

		/// <summary>
		/// The FK ID column to the associated <see cref="ParentParameterSet"/> of this instance.
		/// </summary>
		[ForeignKey("ParentParameterSet")]
		public int? ParentParameterSetId { get; set; }
		/// <summary>
		/// The associated <see cref="ParameterSet"/> that this <see cref="ParameterSet"/> (recursive) may be applied to
		/// </summary>
		[NotTraverseable]
		[ScriptIgnore]
		public virtual ParameterSet ParentParameterSet { get; set; }
		/// <summary>
		/// Create a deep copy of this instance.
		/// </summary>
		/// <returns>A new <see cref="ParameterSet"/> that is a deep copy of this instance.</returns>
		public ParameterSet Clone()
		{
			// The scalar fields and the visibility rules are copied. Id and the parent keys and
			// navigations are left at their defaults on the copy.
			var oParameterSet = new ParameterSet
			{
				Name = this.Name,
				Tooltip = this.Tooltip,
				VisibilityRaw = this.VisibilityRaw,
				IsCollection = this.IsCollection,
				AssemblyFile = this.AssemblyFile,
				ClassName = this.ClassName,
				Minimum = this.Minimum,
				Maximum = this.Maximum
			};

			// Parameters and ParameterSets must not be null here. They start as empty lists, but
			// their public setters can replace them with null, which would throw.
			foreach (var parameter in this.Parameters)
			{
				oParameterSet.Parameters.Add(parameter.Clone());
			}

			// Each child set clones its own children, so the copy goes as deep as the nesting
			// does.
			foreach (var childSet in this.ParameterSets)
			{
				oParameterSet.ParameterSets.Add(childSet.Clone());
			}

			return oParameterSet;
		}

		public override string ToString()
		{
			return $"ParameterSet {Name}";
		}
		/// <summary>
		/// Parameters that reside immediately under this  <see cref="ParameterSet"/>
		/// </summary>
		public virtual List<Parameter> Parameters { get; set; } = new List<Parameter>();
		/// <summary>
		/// Child <see cref="ParameterSet"/>s
		/// </summary>
		public virtual List<ParameterSet> ParameterSets { get; set; } = new List<ParameterSet>();
	}

	/// <summary>
	/// Represents the configuration with which to invoke the REST endpoint.
	/// </summary>
	public class RestConfiguration : ConfigurationBase
	{
		/// <summary>
		/// Instantiates this configuration into a runnable instance.
		/// </summary>
		public IRestProvider InstantiateProvider()
		{
			// The configured type is instantiated and returned as an IRestProvider.
			return this.InstantiateInstance<IRestProvider>();
		}

		/// <summary>
		/// Extracts configuration information for the given <see cref="IRestProvider"/> implementation.
		/// </summary>
		/// <param name="processorType">The type of provider to provide the configuration instance for.  This type must implement <see cref="IRestProvider"/>.</param>
		public static RestConfiguration ExtractConfiguration(Type processorType)
		{
			// processorType is expected to implement IRestProvider, and the shared base extraction
			// fills the metadata for it.
			return ExtractConfiguration<RestConfiguration, IRestProvider>(processorType);
		}
		/// <summary>
		/// Extracts configuration information for the given <see cref="IRestProvider"/> implementation.
		/// </summary>
		/// <typeparam name="T">The implementation type of <see cref="IRestProvider"/> to invoke to fill this instance's metadata.</typeparam>
		public static RestConfiguration ExtractConfiguration<T>()
			where T : IRestProvider, new()
		{
			return ExtractConfiguration(new T().GetType());
		}
	}
	/// <summary>
	/// Represents how often a <see cref="IProcessor"/> executes, such as an interval, weekly or monthly schedule.
	/// </summary>
	public class Schedule : EntityBase<int>, IValidatableObject
	{
		/// <summary>
		/// The default is the local time at construction, rounded to the hour by RoundToHour.
		/// </summary>
		[Required]
		public DateTime StartDate { get; set; } = DateTime.Now.RoundToHour();

		public ScheduleType ScheduleType { get; set; } = ScheduleType.Interval;

		/// <summary>
		/// All three patterns are created up front so that Validate can call any of them without a
		/// null check. Assigning null to the active pattern's property would make Validate throw.
		/// </summary>
		public Schedule()
		{
			IntervalPattern = new IntervalPattern();
			WeeklyPattern = new WeeklyPattern();
			MonthlyPattern = new MonthlyPattern();
		}
		/// <summary>
		/// The description of this schedule.
		/// </summary>
		[Required, MaxLength(255)]
		public string Description { get; set; }
		/// <summary>
		/// The interval pattern, used when <see cref="ScheduleType"/> = <c>ScheduleType.Interval</c>
		/// </summary>		
		public IntervalPattern IntervalPattern { get; set; }
		/// <summary>
		/// The weekly pattern, used when <see cref="ScheduleType"/> = <c>ScheduleType.Weekly</c>
		/// </summary>		
		public WeeklyPattern WeeklyPattern { get; set; }
		/// <summary>
		/// The monthly pattern, used when <see cref="ScheduleType"/> = <c>ScheduleType.Monthly</c>
		/// </summary>		
		public MonthlyPattern MonthlyPattern { get; set; }
		/// <summary>
		/// Validates this schedule.  The value of <see cref="ScheduleType"/> determines what to validate.
		/// </summary>
		public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
		{
			// Only the pattern that matches ScheduleType is validated. The other two patterns are
			// ignored even if they hold invalid values.
			switch (this.ScheduleType)
			{
				case ScheduleType.Interval:
					return IntervalPattern.Validate(validationContext);
				case ScheduleType.Weekly:
					return WeeklyPattern.Validate(validationContext);
				case ScheduleType.Monthly:
					return MonthlyPattern.Validate(validationContext);
			}
			// A ScheduleType outside the three handled cases yields null rather than an empty
			// sequence, so callers must check for null before enumerating.
			return null;
		}
	}

	/// <summary>
	/// Represents the configuration with which to run a process.
	/// </summary>
	public class ProcessConfiguration : ConfigurationBase, IValidatableObject
	{
		public bool IsActive { get; set; }
		public bool RunsOnStart { get; set; }
		public bool RunsOnSchedule { get; set; }
		public bool IsManuallyStartable { get; set; }
		public bool IsManuallyStoppable { get; set; }

		public DateTime? NextScheduledOccurrence { get; set; }
		public DateTime? LastActualOccurrence { get; set; }
		/// <summary>
		/// These occurrence timestamps are nullable and stay null until they are assigned.
		/// </summary>
		public DateTime? LastScheduledOccurrence { get; set; }

		/// <summary>
		/// The elapsed time of the last execution
		/// </summary>
		[NotMapped]
		public TimeSpan ElapsedTimeLast { get { return TimeSpan.FromSeconds(ElapsedTimeLastSeconds); } set { this.ElapsedTimeLastSeconds = value.TotalSeconds; } }

		/// <summary>
		/// This is the stored backing value for ElapsedTimeLast and holds fractional seconds. For
		/// example, 90.5 reads back as a TimeSpan of 1 minute 30.5 seconds.
		/// </summary>
		public double ElapsedTimeLastSeconds { get; set; }
		/// <summary>
		/// The total elapsed time of this process
		/// </summary>
		[NotMapped]
		public TimeSpan ElapsedTimeTotal { get { return TimeSpan.FromSeconds(ElapsedTimeTotalSeconds); } set { this.ElapsedTimeTotalSeconds = value.TotalSeconds; } }

		/// <summary>
		/// This is the stored backing value for ElapsedTimeTotal. It is kept as seconds in a
		/// double, in the same way as ElapsedTimeLastSeconds.
		/// </summary>
		public double ElapsedTimeTotalSeconds { get; set; }

		/// <summary>
		/// A long counter of executions, which is separate from the elapsed-time totals.
		/// </summary>
		public long ExecutionCount { get; set; }


		[ForeignKey("Schedule")]
		public int? ScheduleId { get; set; }

		public virtual Schedule Schedule { get; set; }

		/// <summary>
		/// Validates this instance
		/// </summary>
		public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
		{
			// A schedule counts as present if either the navigation is loaded or ScheduleId is
			// set. This lets a configuration that references a schedule only by key still pass
			// validation.
			if (this.RunsOnSchedule && Schedule == null)
			{
				// The rule applies only when RunsOnSchedule is true. Processes that do not run on
				// a schedule never produce this error.
				if (!this.ScheduleId.HasValue)
				{
					yield return new ValidationResult(Configuration.Resources.Prompts.ScheduleRequired);
				}
			}
		}
		/// <summary>
		/// Instantiates this instance
		/// </summary>
		public IProcessor InstantiateInstance()
		{
			// The configured type is instantiated and returned as an IProcessor.
			return base.InstantiateInstance<IProcessor>();
		}
		/// <summary>
		/// Instantiates an instance of this class with the necessary configuration fields filled in, for saving
		/// via a data context.
		/// </summary>
		/// <param name="processorType">The type of processor to extract the configuration for</param>
		/// <returns>
		/// A new <see cref="ProcessConfiguration"/> that is active and may be started and stopped manually.
		/// </returns>
		public new static ProcessConfiguration ExtractConfiguration(Type processorType)
		{
			// The extracted configuration is forced active and manually startable and stoppable.
			// RunsOnStart and RunsOnSchedule remain false.
			var processConfiguration = ExtractConfiguration<ProcessConfiguration, IProcessor>(processorType);
			processConfiguration.IsActive = true;
			processConfiguration.IsManuallyStartable = true;
			processConfiguration.IsManuallyStoppable = true;
			return processConfiguration;
		}
		/// <summary>
		/// <see cref="ExtractConfiguration(Type)"/>
		/// </summary>
		/// <returns>
		/// A new <see cref="ProcessConfiguration"/> that is active and may be started and stopped manually.
		/// </returns>
		public new static ProcessConfiguration ExtractConfiguration<T>()
			where T : IProcessor, new()
		{
			return ExtractConfiguration(new T().GetType());
		}

	}
	/// <summary>
	/// Represents configured visibility rules for associated inputs.
	/// </summary>
	public class Visibility
	{
		public Visibility()
		{
			// The list starts empty, so deserialized JSON that omits VisibleProperties still gives
			// a non-null list.
			VisibleProperties = new List<VisibleProperty>();
		}
		/// <summary>
		/// A list of all other input properties that are referenced via <see cref="IVisibility"/>
		/// </summary>
		public List<VisibleProperty> VisibleProperties { get; set; }
	}
	/// <summary>
	/// One visibility rule, made up of the name of another input property and the values of that
	/// property to check.
	/// </summary>
	public class VisibleProperty
	{
		public VisibleProperty()
		{
			// The list starts empty, so a property without listed values still exposes a non-null
			// list.
			VisibleValues = new List<string>();
		}
		/// <summary>
		/// The name of the property to inspect for <see cref="IVisibility"/>
		/// </summary>
		public string PropertyName { get; set; }
		/// <summary>
		/// A list of values to inspect within the <see cref="PropertyName"/>
		/// </summary>
		public List<string> VisibleValues { get; set; }

	}
	/// <summary>
	/// Represents a configuration item that holds parameters, either directly a part of a <see cref="ParameterSet"/> collection, within a nested <see cref="ParameterSet"/> or within a separate <see cref="Parameter"/>.
	/// </summary>
	/// <remarks>
	/// Instances of this interface map directly to the <see cref="ParameterSet"/>s such that they are an intersection of two sets of data, inclusive of a common key.
	/// </remarks>    
	public interface IParameterized
	{
		/// <summary>
		/// This is implemented by ParameterSet, and its shape matches ParameterSet's own
		/// collections.
		/// </summary>
		List<Parameter> Parameters { get; set; }
		List<ParameterSet> ParameterSets { get; set; }
	}
	/// <summary>
	/// Represents a <see cref="ParameterSet"/> that have a 1:* relationships with more specialized types of <see cref="ParameterSet"/> such as <see cref="ProcessConfiguration"/> or <see cref="ParameterSet"/>, whereby a new, consolidated collection is required.
	/// </summary>
	/// <remarks>
	/// This interface is used to facilitate the use of common code to automate the creation of new collections mostly done in comparison-visualization-type sitautions.
	/// </remarks>
	public interface IParentableConfigurationItem
	{
		/// <summary>
		/// A ParameterSet's parent is identified by whichever of these keys is set. Each key is
		/// nullable, so a set may have none of them.
		/// </summary>
		int? ParentParameterSetId { get; set; }
		int? ParentRestConfigurationId { get; set; }
		int? ParentProcessConfigurationId { get; set; }
	}
	/// <summary>
	/// Indicates that the configuration item may be configured to provide one or more inputs when rendered onscreen.  The inputs are configured via the visiblity rules described by the <see cref="Visibility"/> property.
	/// </summary>
	public interface IVisibility
	{
		/// <summary>
		/// The property is read-only in this interface. ParameterSet's getter can return null when
		/// no rules are stored or the stored JSON cannot be read.
		/// </summary>
		Visibility Visibility { get; }
	}
	/// <summary>
	/// Indicates that the configuration item has a human-understandable, short description.
	/// </summary>	
	public interface ITooltip
	{
		string Tooltip { get; set; }
	}
}
