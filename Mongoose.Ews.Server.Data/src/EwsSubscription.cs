/*
 * Persisted EWS subscription: a unique alternate id, lifetime, status, mode and event type,
 * notification ids, and optional priority bounds and type filter. Types has no column of its own;
 * it is stored through the TypesAsXml string. Validate checks the priority range for alarm
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Ews.Common;
using Mongoose.Ews.Server.Data.Resources;
using Newtonsoft.Json;
using SxL.Common;

namespace Mongoose.Ews.Server.Data
{
    public class EwsSubscription : EwsServerItem<int>, IValidatableObject
    {
        [Required, MaxLength(32), Index(nameof(AlternateId), IsUnique = true)]
        public string AlternateId { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ExpiresOn { get; set; }

        public EwsSubscriptionStatusEnum Status { get; set; }

        public EwsSubscriptionEventModeEnum Mode { get; set; }

        public EwsSubscriptionEventTypeEnum Type { get; set; }

        public DateTime? LastNotification { get; set; }

        [MaxLength(32)]
        public string ActiveNotificationId { get; set; }

        [MaxLength(32)]
        public string NextNotificationId { get; set; }

        public bool IncludeMetadata { get; set; }

        [Range(0, 1000)]
        public int? PriorityFrom { get; set; }

        [Range(0, 1000)]
        public int? PriorityTo { get; set; }

        [NotMapped]
        public List<string> Types { get; set; }

        /// <summary>
        /// The setter parses the stored text as a JSON string list with JsonConvert; a null or
        /// empty value sets Types to null.
        /// </summary>
        public string TypesAsXml
        {
            get
            {
                return Types?.ToJSON();
            }
            set { Types = string.IsNullOrEmpty(value) ? null : JsonConvert.DeserializeObject<List<string>>(value); }
        }

        /// <summary>
        /// Only AlarmEventChanged subscriptions are checked, and a missing bound counts as 0. From
        /// 500 with To 100 fails, and From 100 with To unset also fails, since 100 &gt; 0.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if ((Type == EwsSubscriptionEventTypeEnum.AlarmEventChanged) && ((PriorityFrom ?? 0) > (PriorityTo ?? 0)))
                yield return new ValidationResult(EwsServerDataAdapterErrors.InvalidPriorityRange);
            yield return null;
        }
    }
}
