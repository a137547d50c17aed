/*
 * Paging state that also carries a TimeFrom to TimeTo window.
 */
using System;

namespace Ews.Server.Contract.Processor
{
    public class HistoryPagingData : PagingData
    {
        public DateTime TimeFrom { get; set; }
        public DateTime TimeTo { get; set; }

		public HistoryPagingData()
		{
		}
    }
}
