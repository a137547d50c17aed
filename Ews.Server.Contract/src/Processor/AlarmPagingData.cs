/*
 * Extends PagingData with LastUpdate, a PriorityFrom to PriorityTo range and a Types list; it is
 * GetAlarmEventsProcessor's paging type.
 */
using System;
using System.Collections.Generic;

namespace Ews.Server.Contract.Processor
{
    public class AlarmPagingData : PagingData
    {
        public DateTime LastUpdate { get; set; }
        public int PriorityFrom { get; set; }
        public int PriorityTo { get; set; }
        public List<string> Types { get; set; }

		public AlarmPagingData()
		{
		}
    }
}
