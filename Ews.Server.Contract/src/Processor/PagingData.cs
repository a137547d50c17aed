/*
 * Paging state from a more-data reference; NextPage selects the page served.
 */
namespace Ews.Server.Contract.Processor
{
    public class PagingData
    {
        public string MoreDataRef { get; set; }
        public int NextPage { get; set; }
		public PagingData()
		{
		}
    }
}
