/*
 * Holds one value change from a notification; State is parsed from the server's string, while
 * Value stays a string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Mongoose.Common;
using Newtonsoft.Json;
using Ews.Common;

namespace Mongoose.Process.Ews
{
	public class ValueItemChangeEvent
	{
		public string Id { get; set; }
		public EwsValueStateEnum State { get; set; }
		public DateTime TimeStamp { get; set; }
		public string Value { get; set; }
	}
}
