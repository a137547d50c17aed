using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Ews.Common;
using Mongoose.Ews.Server.Data.Resources;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// An alarm occurrence raised by an alarm item; Validate requires the Source to be set, which
    /// attributes alone cannot express for a navigation property.
    /// </summary>
    public class EwsAlarmEvent : EwsServerItem<int>, IEwsCommonDataModelItem, IValidatableObject
    {
        /// <summary>
        /// Unlike data items, this AlternateId allows up to 4000 characters and carries no index.
        /// </summary>
        [Required]
        [MaxLength(4000)]
        public string AlternateId { get; set; }

        /// <summary>
        /// Alarm Event Source (EwsValue)
        /// </summary>
        public virtual EwsAlarmItem Source { get; set; }

        /// <summary>
        /// Alarm Acknowledgeable state
        /// </summary>
        [Required]
        public EwsAlarmAcknowledgeableEnum Acknowledgeable { get; set; }

        /// <summary>
        /// Alarm occurrence
        /// </summary>
        public System.DateTime OccurrenceDateTime { get; set; }

        /// <summary>
        /// Alarm transition date/time
        /// </summary>
        public System.DateTime TransitionDateTime { get; set; }

        /// <summary>
        /// When the event was recorded (UTC); updated-alarm queries and alarm notifications compare
        /// against it.
        /// </summary>
        public System.DateTime CreatedTime { get; set; }

        /// <summary>
        /// Alarm event message
        /// </summary>
        [Required]
        [MaxLength(1023)]
        public string Message { get; set; }

        /// <summary>
        /// Alarm event priority
        /// </summary>
        [Range(1, 1000)]
        public int Priority { get; set; }

        /// <summary>
        /// Alarm state
        /// </summary>
        [Required]
        public EwsAlarmStateEnum State { get; set; }

        /// <summary>
        /// Alarm event type
        /// </summary>
        public virtual EwsAlarmEventType Type { get; set; }

        /// <summary>
        /// Yields one error when Source is missing and nothing otherwise.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (Source == null)
            {
                yield return new ValidationResult(Prompts.SourceRequired);
            }
        }
    }
}
