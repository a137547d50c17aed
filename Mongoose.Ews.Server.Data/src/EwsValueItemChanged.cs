/*
 * Change event for a value item, carrying its new value text and state.
 */
using System.ComponentModel.DataAnnotations;
using Ews.Common;

namespace Mongoose.Ews.Server.Data
{
    public class EwsValueItemChanged : NotificationItemEvent
    {
        public string Value { get; set; }

        public EwsValueStateEnum State { get; set; }
    }
}
