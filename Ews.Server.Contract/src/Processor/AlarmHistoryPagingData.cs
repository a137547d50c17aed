/*
 * Adds a TimeFrom to TimeTo window to AlarmPagingData; used as GetAlarmHistoryProcessor's paging
 * type.
 */
using System;

namespace Ews.Server.Contract.Processor
{
    public class AlarmHistoryPagingData : AlarmPagingData
    {
        public DateTime TimeFrom { get; set; }
        public DateTime TimeTo { get; set; }

		public AlarmHistoryPagingData()
		{
		}
    }
}
