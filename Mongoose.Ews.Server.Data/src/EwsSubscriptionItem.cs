/*
 * Links one subscribed item to its owning EwsSubscription through SubscriptionId. The item is
 * named by its AlternateId (up to 450 characters, indexed but not unique) and its data model type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Ews.Common;

namespace Mongoose.Ews.Server.Data
{
    public class EwsSubscriptionItem : EwsServerItem<int>
    {
        [Required]
        public int SubscriptionId { get; set; }

        [Required, ForeignKey(nameof(SubscriptionId))]
        public virtual EwsSubscription Subscription { get; set; }

        [Required, MaxLength(450), Index(nameof(AlternateId))]
        public string AlternateId { get; set; }

        public EwsDataModelTypeEnum AlternateIdType { get; set; }
    }
}
