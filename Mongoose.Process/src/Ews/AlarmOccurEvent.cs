/*
 * Data holder for one alarm occurrence: its identifier, source, message text, priority, type, and
 * occurrence and transition times. Its acknowledgeable and state values are typed by the
 * Ews.Common enums. It has no behaviour, and callers fill and read the properties directly.
 */
using System;

namespace Mongoose.Process.Ews
{
    public class AlarmOccurEvent
    {
        public string Id
        {
            get;
            set;
        }

        public string SourceId
        {
            get;
            set;
        }

        public string SourceName
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public global::Ews.Common.EwsAlarmAcknowledgeableEnum Acknowledgeable { get; set; }

        public DateTime OccurrenceTime
        {
            get;
            set;
        }

        public DateTime TransitionTime
        {
            get;
            set;
        }

        public int Priority
        {
            get;
            set;
        }

        public global::Ews.Common.EwsAlarmStateEnum State { get; set; }

        public string Type
        {
            get;
            set;
        }    
    }
}
