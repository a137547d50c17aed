/*
 * Defines the three schedule kinds and one pattern class for each, and each pattern checks its own
 * settings through IValidatableObject. A failing check yields a ValidationResult that names the
 * offending property, so a caller can attach the message to that field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Mongoose.Common.Data.Scheduling
{
    public enum ScheduleType
    {
        Interval,
        Weekly,
        Monthly
    }

    /// <summary>Runs every <see cref="Interval"/> seconds from the schedule's start date.</summary>
    public class IntervalPattern : IValidatableObject
    {
        /// <summary>
        /// The default of 60 lets a new pattern pass validation as it is; zero or a negative value
        /// fails.
        /// </summary>
        public int Interval { get; set; } = 60;

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Validate is an iterator, so nothing is checked until the result is enumerated, and
            // it yields at most one result.
            if (Interval <= 0)
                yield return new ValidationResult("The interval must be greater than zero.", new[] { nameof(Interval) });
        }
    }

    /// <summary>Runs on the given days of the week.</summary>
    public class WeeklyPattern : IValidatableObject
    {
        /// <summary>
        /// Starts empty, so a new WeeklyPattern fails validation until a day is added; duplicate
        /// days are accepted.
        /// </summary>
        public List<DayOfWeek> DaysOfWeek { get; set; } = new List<DayOfWeek>();

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // A null list, which the setter allows, is reported like an empty one instead of
            // throwing.
            if (DaysOfWeek == null || DaysOfWeek.Count == 0)
                yield return new ValidationResult("At least one day of the week is required.", new[] { nameof(DaysOfWeek) });
        }
    }

    /// <summary>Runs on one day of each month.</summary>
    public class MonthlyPattern : IValidatableObject
    {
        public int DayOfMonth { get; set; } = 1;

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // The same range holds for every month, so 31 passes here whatever month it is later
            // applied to.
            if (DayOfMonth < 1 || DayOfMonth > 31)
                yield return new ValidationResult("The day of the month must be between 1 and 31.", new[] { nameof(DayOfMonth) });
        }
    }
}
