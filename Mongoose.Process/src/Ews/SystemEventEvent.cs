/*
 * Holds one system event from a notification, with Priority already parsed to an integer by
 * SubscriptionReader.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Ews.Common;
using Mongoose.Common;
using Newtonsoft.Json;

namespace Mongoose.Process.Ews
{
	public class SystemEventEvent
	{
		public string Id { get; set; }
		public string SourceId { get; set; }
		public string SourceName { get; set; }
		public string Message { get; set; }
		public DateTime TimeStamp { get; set; }
		public int Priority { get; set; }
		public string Type { get; set; }
	}
}
