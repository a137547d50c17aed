/*
 * Base for item change events: the item's AlternateId (up to 450 characters) and the time of the
 * change.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Mongoose.Ews.Server.Data
{
    public abstract class NotificationItemEvent
    {
        [MaxLength(450)]
        public string AlternateId { get; set; }

        public DateTime ChangedAt { get; set; }
    }
}
