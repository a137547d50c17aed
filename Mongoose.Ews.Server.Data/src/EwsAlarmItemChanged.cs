/*
 * Records the alarm state in a notification change event.
 */
using Ews.Common;

namespace Mongoose.Ews.Server.Data
{
    public class EwsAlarmItemChanged : NotificationItemEvent
    {
        public EwsAlarmStateEnum State { get; set; }
    }
}
