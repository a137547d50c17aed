/*
 * Wraps one subscription event for a read result: each constructor sets exactly one of the four
 * event properties and leaves the other three null, so a consumer tells the event kind by which
 * property is non-null.
 */
using Ews.Common;
using Newtonsoft.Json;

namespace Mongoose.Process.Ews
{
	public class SubscriptionResultItem
	{
		public SubscriptionResultItem(AlarmOccurEvent alarmOccurEvent)
		{
			AlarmOccurEvent = alarmOccurEvent;
		}

		public SubscriptionResultItem(ValueItemChangeEvent valueItemChangeEvent)
		{
			ValueItemChangeEvent = valueItemChangeEvent;
		}

		public SubscriptionResultItem(HierarchyChangeEvent hierarchyChangeEvent)
		{
			HierarchyChangeEvent = hierarchyChangeEvent;
		}

		public SubscriptionResultItem(SystemEventEvent systemEventEvent)
		{
			SystemEventEvent = systemEventEvent;
		}

		public ValueItemChangeEvent ValueItemChangeEvent { get; }
		public AlarmOccurEvent AlarmOccurEvent { get; }
		public HierarchyChangeEvent HierarchyChangeEvent { get; }
		public SystemEventEvent SystemEventEvent { get; }
	}
}
