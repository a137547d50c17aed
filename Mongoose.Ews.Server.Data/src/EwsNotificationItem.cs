/*
 * One change entry inside an EwsNotification. Every entry carries value, hierarchy and alarm
 * payloads, and the owning subscription's type decides which payload ToString describes.
 */
using Ews.Common;
using SxL.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Mongoose.Ews.Server.Data
{
    public class EwsNotificationItem : EwsServerItem<int>
    {
        /// <summary>
        /// Each payload starts as a non-null instance whose ChangedAt is the construction time in
        /// UTC, until it is overwritten.
        /// </summary>
        public virtual EwsValueItemChanged ValueChanged { get; set; } = new EwsValueItemChanged
        {
            ChangedAt = System.DateTime.UtcNow
        };

        public virtual EwsHierarchyChanged HierarchyChanged { get; set; } = new EwsHierarchyChanged
        {
            ChangedAt = System.DateTime.UtcNow
        };

        public virtual EwsAlarmItemChanged AlarmChanged { get; set; } = new EwsAlarmItemChanged
        {
            ChangedAt = System.DateTime.UtcNow
        };

        [Required]
        public int NotificationId { get; set; }

        [Required]
        [ForeignKey("NotificationId")]
        public virtual EwsNotification Notification { get; set; }

        public override string ToString()
        {
            // Notification and its Subscription must be loaded, or this line throws.
            switch (Notification.Subscription.Type)
            {
                case EwsSubscriptionEventTypeEnum.AlarmEventChanged:
                    // Alarm descriptions give only the alternate id, with no timestamp.
                    return $"AlarmEvent {AlarmChanged.AlternateId}";

                case EwsSubscriptionEventTypeEnum.HierarchyChanged:
                    return $"Hierarchy for {HierarchyChanged.ItemType.ToString().SplitPascalCase()} {HierarchyChanged.AlternateId} changed at {HierarchyChanged.ChangedAt.ToLocalShortDateLongTime()}";

                case EwsSubscriptionEventTypeEnum.ValueItemChanged:
                    return $"Value for {ValueChanged.AlternateId} changed at {ValueChanged.ChangedAt.ToLocalShortDateLongTime()}: Value={ValueChanged.Value} State={ValueChanged.State.ToString().SplitPascalCase()}";
            }

            // Any other subscription type falls through to this text.
            return "Unknown details";
        }
    }
}
