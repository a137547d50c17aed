/*
 * A notification record that belongs to one subscription through SubscriptionId. Its AlternateId,
 * at most 32 characters, is unique across notifications.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Mongoose.Ews.Server.Data
{
    public class EwsNotification : EwsServerItem<int>
    {
        [Required]
        public int SubscriptionId { get; set; }

        [Required]
        [ForeignKey("SubscriptionId")]
        public virtual EwsSubscription Subscription { get; set; }

        /// <summary>
        /// The alternate id for the subscription
        /// </summary>
        [Required]
        [MaxLength(32)]
        [Index("AlternateId", IsUnique = true)]
        public string AlternateId { get; set; }

        /// <summary>
        /// Nothing in this class sets CreatedOn, so callers must assign it.
        /// </summary>
        public System.DateTime CreatedOn { get; set; }
    }
}
