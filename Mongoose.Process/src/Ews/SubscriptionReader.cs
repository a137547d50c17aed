/*
 * Reads change events from an EWS subscription and returns them as a ReadResult of
 * SubscriptionResultItem, creating, renewing and polling the subscription as needed. ReadData
 * validates once, subscribes when no SubscriptionId is set, renews when the cached expiry is
 * close, then pages through GetNotification until the server reports no more data or MaxPageCount
 * is passed. The expiry, the subscribed item ids and the last NotificationId are kept in a shared
 * cache under keys built from Address and SubscriptionId, so they outlive a single read. SOAP
 * faults are mapped to SoapFaultCodes and either retried through a nested ReadData call or turned
 * into error prompts, which are gathered in _prompts and merged into the result at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.ServiceModel;
using Ews.Client;
using Ews.Common;
using Mongoose.Common;
using Mongoose.Common.Attributes;
using Newtonsoft.Json;
using SxL.Common;

namespace Mongoose.Process.Ews
{
	/// <summary>
	/// Implements IValidatableObject so the configuration can be checked before any request is
	/// sent; Validate also marks the reader as validated for ReadData.
	/// </summary>
	public class SubscriptionReader : EwsDataReader<ReadResult<SubscriptionResultItem>>, IValidatableObject
	{
		/// <summary>
		/// Collects prompts raised by the helper methods during a read; ReadData copies them into
		/// the result and then empties the list.
		/// </summary>
		private readonly List<Prompt> _prompts = new List<Prompt>();
		/// <summary>
		/// Resolved once per instance; holds the expiry, item list and notification id of each
		/// subscription under keys of the form Address#SubscriptionId, with #Items or
		/// #NotificationId appended.
		/// </summary>
		private readonly ICache _cache = MongooseObjectFactory.Current.GetInstance<ICache>();
		/// <summary>
		/// Set only by Validate; while false, ReadData runs validation before each read.
		/// </summary>
		private bool _isValidated = false;
		/// <summary>
		/// A struct field, so every flag starts false; each flag is set when its recovery is
		/// attempted and is never cleared here, so each recovery path runs at most once for this
		/// reader instance.
		/// </summary>
		private SubscriptionErrorFlowHelper _errorFlowHelper;

		/// <summary>
		/// Assigned from the Subscribe and Renew responses and used in every cache key; Validate
		/// also accepts a preset value with no Ids, so an existing subscription can be read.
		/// </summary>
		[ConfigurationIgnore]
		public string SubscriptionId { get; set; }

		[ConfigurationIgnore]
		public List<string> SubscribedItems { get; } = new List<string>();

		[ConfigurationIgnore]
		public List<ValueTuple<string, string>> FailedSubscribedItems { get; set; } = new List<ValueTuple<string, string>>();

		[ConfigurationIgnore]
		public bool SubsciptionChanged { get; private set; }

		[ConfigurationIgnore]
		public bool IsResubscribeRequired { get; private set; }

		[Tooltip("The list of ValueItem, AlarmEvent, SystemEvent, or Hierarchy Items to subscribe to.")]
		public List<string> Ids { get; set; } = new List<string>();

		[Tooltip("List of AlarmEventType or SystemEventType values to filter.  Leave empty to ignore the filter.")]
		public List<string> TypesFilter { get; set; } = new List<string>();

		/// <summary>
		/// Passed straight to Subscribe together with PriorityTo; Validate rejects both for
		/// HierarchyChanged and ValueItemChanged subscriptions.
		/// </summary>
		[Tooltip("Lower limit when filtering by Priority.  Leave NULL to ignore.")]
		public int? PriorityFrom { get; set; }

		[Tooltip("Upper limit when filtering by Priority.  Leave NULL to ignore.")]
		public int? PriorityTo { get; set; }

		[DefaultValue(30)]
		[Tooltip("Sets the requested expiration in minutes for the the Subscription.")]
		public int ExpirationInMinutes { get; set; } = 30;

		[DefaultValue(EwsEventIdTypeModeEnum.ItemId)]
		[Tooltip("The EventIdType that the list of Ids represent (Items, or ContainerItems).")]
		public EwsEventIdTypeModeEnum EventIdTypeMode { get; set; }

		[DefaultValue(EwsSubscriptionEventTypeEnum.ValueItemChanged)]
		[Required]
		[Tooltip("Defines the SubscriptionEventType.")]
		public EwsSubscriptionEventTypeEnum SubscriptionEventType { get; set; }

		[DefaultValue(35)]
		[Required]
		[Tooltip("The maximum amount of pages the SubcriptionReader will read before it generates an error.")]
		public int MaxPageCount { get; set; } = 35;

		/// <summary>
		/// Stored as a JSON string, so each get deserializes a fresh list and changes to the
		/// returned list are not written back to the cache.
		/// </summary>
		[ConfigurationIgnore]
		public List<string> CachedSubscribedItems
		{
			get
			{
				// With no subscription there is no key to look up, so an empty list is returned
				// instead.
				if (SubscriptionId == null) return new List<string>();
				// A missing entry is replaced by an empty string before deserializing, and a null
				// result becomes an empty list, so callers can use Any() without a null check.
				return JsonConvert.DeserializeObject<List<string>>(_cache.RetrieveItem<string>($"{Address}#{SubscriptionId}#Items") ?? string.Empty) ?? new List<string>();
			}

			// The key uses the current SubscriptionId, so this must be set after SubscriptionId is
			// assigned, as TrySubscribe does.
			set => _cache.AddOrUpdateItem(value.ToJSON(), $"{Address}#{SubscriptionId}#Items");

		}

		/// <summary>
		/// Cached per subscription and read as an empty string when absent; the paging loop
		/// overwrites it after every page with the id the server returned.
		/// </summary>
		private string NotificationId
		{
			get => _cache.RetrieveItem<string>($"{Address}#{SubscriptionId}#NotificationId") ?? string.Empty;
			set => _cache.AddOrUpdateItem(value, $"{Address}#{SubscriptionId}#NotificationId");
		}

		/// <summary>
		/// Returns the events gathered over all pages, with Success true only when no Error prompt
		/// was raised; fault handlers may replace the result with one from a nested ReadData call.
		/// </summary>
		public override ReadResult<SubscriptionResultItem> ReadData()
		{
			var results = InstantiateResults();

			// Skipped once Validate has run, so validation costs nothing on later reads.
			if (!_isValidated)
			{
				results.Prompts.AddRange(GenericValidator.ValidateItem(this));
				// Any Error prompt stops the read here, before any request reaches the server.
				results.Success = results.Prompts.All(x => x.Severity != PromptSeverity.Error);

				if (!results.Success) return results;
			}

			try
			{
				if (string.IsNullOrEmpty(SubscriptionId)) TrySubscribe();

				// IsRenewRequired returns false when there is still no SubscriptionId, so a failed
				// subscribe does not lead to a renew attempt.
				if (IsRenewRequired()) TryRenew();

				// An empty reference requests the first page; later pages pass the MoreDataRef of
				// the previous response.
				var moreDataRef = string.Empty;
				var pagecounter = 0;
				// Held false while paging; the final value is worked out from the prompts after
				// the try block.
				results.Success = false;

				Logger.LogDebug(LogCategory.Reader, $"Sending GetNotification to {SubscriptionId}");
				do
				{
					pagecounter++;
					var data = EwsConnection.GetNotification(this, SubscriptionId, NotificationId, moreDataRef);
					// Events are added before the MoreDataAvailable check, so the last page is
					// kept too.
					AddSubscriptionEvent(data, results);


					moreDataRef = data.MoreDataRef;
					// Written to the cache after every page, so the next read continues from the
					// last id the server returned.
					NotificationId = data.NotificationId;

					if (!data.MoreDataAvailable) break; // break out of loop as there are no more data to read
					if (pagecounter > MaxPageCount)
					{
						AddToPrompts("Loop count exceeded, too many pages in GetNotificiation Response, consider subscribing to less items or increase the maximum handled pages.", PromptSeverity.Error);
						break;
					}
				} while (true); // Just exit when done by explicitly breaking
			}
			catch (FaultException ex)
			{
				// Faults whose subcode matches no SoapFaultCodes value are rethrown; a throw from
				// this handler leaves ReadData, because the sibling catch (Exception) does not
				// handle it.
				SoapFaultCodes faultCode;
				if (!GetEwsFaultSubCode(ex, out faultCode)) throw;
				Logger.LogDebug(LogCategory.Reader, $"{faultCode} SOAP Fault Exception occurred sending GetNotification to subscription {SubscriptionId} on endpoint {Address}.");
				Logger.LogError(LogCategory.Reader, ex);

				switch (faultCode)
				{
					case SoapFaultCodes.Invalid_Notification_Id:
						// These handlers can call ReadData again, so results may be replaced by
						// the nested call's result.
						results = ReadDataHandleInvalidNotificationId(results, faultCode);
						break;

					case SoapFaultCodes.Invalid_Reference:
						AddToPrompts("MoreDataRef returned by the server was invalid", PromptSeverity.Error);
						break;

					case SoapFaultCodes.Invalid_Subscription:
						results = ReadDataHandleInvalidSubscriptionId(results, faultCode);
						break;

					case SoapFaultCodes.Subscription_Terminated:
						results = ReadDataHandleSubscriptionTerminated(results, faultCode);
						break;

					case SoapFaultCodes.Operation_Not_Supported:
						AddToPrompts($"{faultCode} error returned by the server, please check that your EWS Server supports subscriptions", PromptSeverity.Error);
						break;

					// Unhandled fault codes are rethrown out of ReadData.
					default: throw;
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(LogCategory.Reader, $"Unexpected exception occurring trying to read subscription {SubscriptionId} on endpoint {Address}");
				// Any other failure, such as an event field that does not parse, ends the paging
				// and is reported as a prompt rather than thrown.
				_prompts.Add(ex.ToPrompt());
			}

			results.Prompts.AddRange(_prompts);
			// Handed over once, so a nested retry's prompts are not added again and the next read
			// starts clean.
			_prompts.Clear();
			// Success is worked out again here, so prompts from the helpers and from nested reads
			// decide it.
			results.Success = results.Prompts.All(x => x.Severity != PromptSeverity.Error);

			return results;
		}

		/// <summary>
		/// Unsubscribes any previous subscription, subscribes to Ids with the configured filters,
		/// stores the absolute expiry and splits the per-item results into accepted and rejected
		/// lists. Known SOAP faults become prompts; other exceptions propagate to the caller.
		/// </summary>
		private void TrySubscribe()
		{
			try
			{
				Logger.LogDebug(LogCategory.Reader, $"Attempting to Subscribe to {Ids.Count()} items on endpoint {Address}");
				if (SubscriptionId != null) TryUnsubscribe(); // Make sure we unsubscribe from a previous subscription

				var response = EwsConnection.Subscribe(this, SubscriptionEventType, Ids.ToArray(), ExpirationInMinutes, PriorityFrom, PriorityTo, TypesFilter.ToArray(), EventIdTypeMode);

				SubscriptionId = response.SubscriptionId;
				// Stored as an absolute UTC time: a 30 minute expiry received now is stored as now
				// plus 30 minutes, which IsRenewRequired later compares against the clock.
				_cache.AddOrUpdateItem(DateTime.UtcNow + response.Expires.ToTimeSpan(), $"{Address}#{SubscriptionId}");

				SubscribedItems.Clear();
				// Only ids the server accepted are kept; these are what a later resubscribe will
				// use.
				SubscribedItems.AddRange(response.Results.Where(r => r.Success).Select(r => r.Id));

				FailedSubscribedItems.Clear();
				FailedSubscribedItems.AddRange(response.Results.Where(r => !r.Success).Select(r => (r.Id, r.Message)));

				// Must follow the SubscriptionId assignment, because the setter builds its cache
				// key from that id.
				CachedSubscribedItems = SubscribedItems;
				SubsciptionChanged = true;
			}
			catch (FaultException ex)
			{
				SoapFaultCodes faultCode;
				if (!GetEwsFaultSubCode(ex, out faultCode)) throw;
				Logger.LogDebug(LogCategory.Reader, $"{faultCode} SOAP Fault Exception occurred Sending Subscribe on endpoint {Address}.");
				Logger.LogError(LogCategory.Reader, ex);
				if (faultCode == SoapFaultCodes.Operation_Not_Supported)
				{
					AddToPrompts($"{faultCode} error returned by the server, please check that your EWS Server supports subscriptions", PromptSeverity.Error);
				}
				else
				{
					AddToPrompts($"{faultCode} error returned by the server, please check that your request is valid, and that the server is online", PromptSeverity.Error);
				}
			}
		}

		/// <summary>
		/// Ids is assigned before TrySubscribe calls TryUnsubscribe, which deletes the cached item
		/// list this argument was read from, so the ids survive that deletion.
		/// </summary>
		private void TrySubscribe(List<string> ids)
		{
			Ids = ids;
			TrySubscribe();
		}

		/// <summary>
		/// Extends the subscription and stores the new expiry; on an invalid or terminated
		/// subscription it makes one attempt to subscribe again with the cached item ids, and
		/// otherwise records an error prompt.
		/// </summary>
		private void TryRenew()
		{
			Logger.LogDebug(LogCategory.Reader, $"Attempting to Renew subscription {SubscriptionId} on endpoint {Address}.");
			try
			{
				var response = EwsConnection.Renew(this, SubscriptionId, ExpirationInMinutes);

				// Compared before assignment, so a renew that returns a new id is reported through
				// SubsciptionChanged.
				if (SubscriptionId != response.SubscriptionId) SubsciptionChanged = true;
				SubscriptionId = response.SubscriptionId;
				_cache.AddOrUpdateItem(DateTime.UtcNow + response.Expires.ToTimeSpan(), $"{Address}#{SubscriptionId}");
			}
			catch (FaultException ex)
			{

				SoapFaultCodes faultCode;
				if (!GetEwsFaultSubCode(ex, out faultCode)) throw;
				Logger.LogDebug(LogCategory.Reader, $"{faultCode} SOAP Fault Exception occurred Sending Renew to subscription {SubscriptionId} on endpoint {Address}.");
				Logger.LogError(LogCategory.Reader, ex);

				switch (faultCode)
				{
					case SoapFaultCodes.Invalid_Subscription:
						try
						{ //Give it one try to resubscribe before failing

							// With no cached items there is nothing to subscribe again to, so the
							// else branch asks for a manual resubscribe.
							if (CachedSubscribedItems.Any()) TrySubscribe(CachedSubscribedItems);
							else
							{
								AddToPrompts($"{faultCode} error returned by the server, please resubscribe", PromptSeverity.Error);
								IsResubscribeRequired = true;
							}

						}
						catch (Exception) { AddToPrompts($"{faultCode} error returned by the server, please resubscribe", PromptSeverity.Error); IsResubscribeRequired = true; }
						break;
					// Handled exactly like Invalid_Subscription: one resubscribe attempt from the
					// cached items.
					case SoapFaultCodes.Subscription_Terminated:
						try
						{ //Give it one try to resubscribe before failing

							if (CachedSubscribedItems.Any()) TrySubscribe(CachedSubscribedItems);
							else
							{
								AddToPrompts($"{faultCode} error returned by the server, please resubscribe", PromptSeverity.Error);
								IsResubscribeRequired = true;
							}
						}
						catch (Exception) { AddToPrompts($"{faultCode} error returned by the server, please resubscribe", PromptSeverity.Error); IsResubscribeRequired = true; }
						break;

					case SoapFaultCodes.Operation_Not_Supported:
						AddToPrompts($"{faultCode} error returned by the server, please check that your EWS Server supports subscriptions", PromptSeverity.Error);
						break;
					// Any other known fault becomes a generic error prompt; nothing is rethrown
					// from here.
					default:
						AddToPrompts($"{faultCode} error returned by the server, please check your server and try again.", PromptSeverity.Error);
						break;

				}
			}
		}

		/// <summary>
		/// Removes the cached state of the current subscription and then tells the server to drop
		/// it.
		/// </summary>
		private void TryUnsubscribe()
		{
			try
			{
				if (SubscriptionId != null)
				{
					Logger.LogDebug(LogCategory.Reader, $"Attempting to Unsubscribe subscription {SubscriptionId} on endpoint {Address}.");

					// The cache entries are deleted before the server call, so they are gone even
					// if Unsubscribe fails.
					_cache.DeleteItem($"{Address}#{SubscriptionId}");
					_cache.DeleteItem($"{Address}#{SubscriptionId}#Items");
					_cache.DeleteItem($"{Address}#{SubscriptionId}#NotificationId");

					EwsConnection.Unsubscribe(this, SubscriptionId);
				}
			}
			catch (FaultException ex)
			{
				SoapFaultCodes faultCode;
				if (!GetEwsFaultSubCode(ex, out faultCode)) throw;
				Logger.LogDebug(LogCategory.Reader, $"{faultCode} SOAP Fault Exception occurred Sending Unsubscribe to subscription {SubscriptionId} on endpoint {Address}.");
				switch (faultCode)
				{
					case SoapFaultCodes.Operation_Not_Supported:
						AddToPrompts($"{faultCode} error returned by the server, please check that your EWS Server supports subscriptions", PromptSeverity.Error);
						break;
					// A subscription the server already reports as invalid or terminated is
					// treated as removed, with no prompt.
					case SoapFaultCodes.Invalid_Subscription: break;
					case SoapFaultCodes.Subscription_Terminated: break;
					default:
						AddToPrompts($"{faultCode} error returned by the server, please check your server and try again.", PromptSeverity.Error);
						break;
				}
			}
		}

		/// <summary>
		/// Returns true when the cached expiry is at most five minutes away; a missing subscription
		/// id or a cache read that throws gives false.
		/// </summary>
		private bool IsRenewRequired()
		{
			if (string.IsNullOrEmpty(SubscriptionId)) return false;
			try
			{
				var expiration = _cache.RetrieveItem<DateTime>($"{Address}#{SubscriptionId}");
				// For example, an expiry at 10:30 read at 10:26 leaves 4 minutes, so a renew is
				// requested; at 10:20 it leaves 10 minutes and no renew is sent.
				var remaining = expiration - DateTime.UtcNow;
				// Renews once five minutes or less remain, or the subscription has expired.
				return remaining.TotalMinutes <= 5;
			}
			catch (Exception) { return false; }
		}

		/// <summary>
		/// Checks the fault subcode and then its own subcode, case-insensitively; a missing level
		/// counts as unknown.
		/// </summary>
		public bool GetEwsFaultSubCode(FaultException ex, out SoapFaultCodes soapFault)
		{
			// Enum.TryParse returns false for a null name, so a missing subcode level simply moves
			// on to the next check.
			if (Enum.TryParse(ex.Code.SubCode?.Name, true, out soapFault)) return true;
			if (Enum.TryParse(ex.Code.SubCode?.SubCode?.Name, true, out soapFault)) return true;
			return false;
		}

		/// <summary>
		/// Reads only the event list that matches SubscriptionEventType and wraps each event in a
		/// SubscriptionResultItem; the other lists in the response are ignored, and null lists add
		/// nothing.
		/// </summary>
		private void AddSubscriptionEvent(GetNotificationResponse response, ReadResult<SubscriptionResultItem> results)
		{
			switch (SubscriptionEventType)
			{
				case EwsSubscriptionEventTypeEnum.AlarmEventChanged:
					if (response.Events?.AlarmEvents?.AlarmEvent != null)
					{
						foreach (var item in response.Events.AlarmEvents.AlarmEvent)
							results.DataRead.Add(new SubscriptionResultItem(GetAlarmOccurEvent(item)));
					}

					break;
				case EwsSubscriptionEventTypeEnum.HierarchyChanged:
					if (response.Events?.HierarchyChangedEvents != null)
					{
						foreach (var item in response.Events.HierarchyChangedEvents)
							results.DataRead.Add(new SubscriptionResultItem(GetHierarchyChangeEvent(item)));
					}

					break;
				case EwsSubscriptionEventTypeEnum.SystemEventChanged:
					if (response.Events?.SystemEvents != null)
					{
						foreach (var item in response.Events.SystemEvents)
							results.DataRead.Add(new SubscriptionResultItem(GetSystemEventEvent(item)));
					}

					break;
				case EwsSubscriptionEventTypeEnum.ValueItemChanged:
					if (response.Events?.ValueChangedEvents != null)
					{
						foreach (var item in response.Events.ValueChangedEvents)
							results.DataRead.Add(new SubscriptionResultItem(GetValueItemChangeEvent(item)));
					}

					break;
			}
		}

		/// <summary>
		/// Enum.Parse is case-sensitive here and throws on an unknown state string, which ends the
		/// read through ReadData's general catch.
		/// </summary>
		private static ValueItemChangeEvent GetValueItemChangeEvent(ValueChangedEventType item) => new ValueItemChangeEvent
		{
			Id = item.Id,
			State = (EwsValueStateEnum)Enum.Parse(typeof(EwsValueStateEnum), item.State),
			TimeStamp = item.TimeStamp,
			Value = item.Value
		};

		/// <summary>
		/// int.Parse throws when Priority is missing or not a number, ending the read the same way.
		/// </summary>
		private static SystemEventEvent GetSystemEventEvent(SystemEventsType item) => new SystemEventEvent
		{
			Id = item.ID,
			SourceId = item.SourceID,
			SourceName = item.SourceName,
			Message = item.Message,
			TimeStamp = item.TimeStamp,
			Priority = int.Parse(item.Priority),
			Type = item.Type,
		};

		/// <summary>
		/// Only the id, time stamp and type are copied from a hierarchy change.
		/// </summary>
		private static HierarchyChangeEvent GetHierarchyChangeEvent(HierarchyChangedEventType item) => new HierarchyChangeEvent
		{
			Id = item.Id,
			TimeStamp = item.TimeStamp,
			Type = item.Type,
		};

		/// <summary>
		/// Three enum parses and one integer parse; any unexpected value throws and stops the
		/// remaining pages of the read.
		/// </summary>
		private static AlarmOccurEvent GetAlarmOccurEvent(AlarmEventsType item) => new AlarmOccurEvent
		{
			Id = item.ID,
			SourceId = item.SourceID,
			SourceName = item.SourceName,
			Message = item.Message,
			Acknowledgeable = (EwsAlarmAcknowledgeableEnum)Enum.Parse(typeof(EwsAlarmAcknowledgeableEnum), item.Acknowledgeable),
			OccurrenceTime = item.TimeStampOccurrence,
			TransitionTime = item.TimeStampTransition,
			Priority = int.Parse(item.Priority),
			State = (EwsAlarmStateEnum)Enum.Parse(typeof(EwsAlarmStateEnum), item.State),
			Type = item.Type
		};

		/// <summary>
		/// The first time, renews (which may itself resubscribe from cached items) and reads again
		/// through a nested ReadData; after that, or if the retry throws, it asks for a manual
		/// resubscribe.
		/// </summary>
		private ReadResult<SubscriptionResultItem> ReadDataHandleSubscriptionTerminated(ReadResult<SubscriptionResultItem> results, SoapFaultCodes soapFault)
		{
			try
			{
				if (!_errorFlowHelper.HandledSubscriptionTerminated)
				{
					// Set before the retry, so a second Subscription_Terminated from the nested
					// read takes the else branch instead of recursing again.
					_errorFlowHelper.HandledSubscriptionTerminated = true;
					TryRenew();
					results = ReadData();
				}
				else
				{
					AddToPrompts($"{soapFault} error returned by the server, please resubscribe", PromptSeverity.Error);
					IsResubscribeRequired = true; // We tried re-subscribing, failed
				}
			}
			catch (Exception e)
			{
				Logger.LogError(LogCategory.Reader, e);
				AddToPrompts($"{soapFault} error returned by the server, please resubscribe", PromptSeverity.Error);
				IsResubscribeRequired = true; // We tried re-subscribing, failed
			}

			return results;
		}

		/// <summary>
		/// Resubscribes from the cached item ids and reads again, once; without cached items there
		/// is nothing to resubscribe to, so it goes straight to the error prompt.
		/// </summary>
		private ReadResult<SubscriptionResultItem> ReadDataHandleInvalidSubscriptionId(ReadResult<SubscriptionResultItem> results, SoapFaultCodes soapFault)
		{
			try
			{
				if (!_errorFlowHelper.HandledInvalidSubscriptionId && CachedSubscribedItems.Any())
				{
					// Set first, so a nested read that hits the same fault ends in a prompt rather
					// than deeper recursion.
					_errorFlowHelper.HandledInvalidSubscriptionId = true;
					TrySubscribe(CachedSubscribedItems);
					results = ReadData();
				}
				else
				{
					AddToPrompts($"{soapFault} error returned by the server, please resubscribe", PromptSeverity.Error);
					IsResubscribeRequired = true; // we tried to unsubscribe and re-subscribe
				}
			}
			catch (Exception e)
			{
				Logger.LogError(LogCategory.Reader, e);
				AddToPrompts($"{soapFault} error returned by the server, please resubscribe", PromptSeverity.Error);
				IsResubscribeRequired = true; // we tried to unsubscribe and re-subscribe
			}

			return results;
		}

		/// <summary>
		/// If a stored NotificationId was rejected, clears it once and reads again so the next
		/// request sends an empty id; if the stored id was already empty, there is nothing to reset
		/// and only a prompt is added.
		/// </summary>
		private ReadResult<SubscriptionResultItem> ReadDataHandleInvalidNotificationId(ReadResult<SubscriptionResultItem> results, SoapFaultCodes soapFault)
		{
			if (!string.IsNullOrEmpty(NotificationId))
			{
				try
				{
					if (!_errorFlowHelper.HandledInvalidNotificationId)
					{
						_errorFlowHelper.HandledInvalidNotificationId = true;
						// The setter writes the empty id to the cache, so the nested read starts
						// from an empty notification id.
						NotificationId = string.Empty;
						results = ReadData();
					}
					else
					{
						AddToPrompts("Server is continuously sending Invalid Notification Id errors, please check your server, and resubscribe", PromptSeverity.Error);
						IsResubscribeRequired = true;
					}
				}
				catch (Exception e)
				{
					Logger.LogError(LogCategory.Reader, e);
					AddToPrompts($"{soapFault} error returned by the server, please resubscribe", PromptSeverity.Error);
					IsResubscribeRequired = true;
				}
			}
			else
			{
				AddToPrompts("Notification Id returned by server was invalid", PromptSeverity.Error);
			}

			return results;
		}

		/// <summary>
		/// Every call in this class passes Error, so each prompt added here makes the read fail.
		/// </summary>
		private void AddToPrompts(string message, PromptSeverity severity = PromptSeverity.Error)
		{
			_prompts.Add(new Prompt
			{
				Message = message,
				Severity = severity
			});
		}

		/// <summary>
		/// Being an iterator, nothing here runs, including setting _isValidated, until the caller
		/// starts enumerating the results.
		/// </summary>
		public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
		{
			_isValidated = true;

			// A read needs either ids to subscribe to or an existing subscription id.
			if (string.IsNullOrEmpty(SubscriptionId) && !Ids.Any())
			{
				yield return new ValidationResult("You must set a list or IDs or supply a SubscriptionId to read.");
			}

			switch (SubscriptionEventType)
			{
				case EwsSubscriptionEventTypeEnum.HierarchyChanged:
					if (PriorityFrom.HasValue)
					{
						yield return new ValidationResult("Filter (PriorityFrom) should not be set for HierarchyChanged subscriptions");
					}
					if (PriorityTo.HasValue)
					{
						yield return new ValidationResult("Filter (PriorityTo) should not be set for HierarchyChanged subscriptions");
					}
					if (TypesFilter.Any())
					{
						yield return new ValidationResult("Filter (Types) should not be set for HierarchyChanged subscriptions");
					}

					break;
				// Value subscriptions accept no priority or type filters; each filter that is set
				// gives its own result.
				case EwsSubscriptionEventTypeEnum.ValueItemChanged:
					if (PriorityFrom.HasValue)
					{
						yield return new ValidationResult("Filter (PriorityFrom) should not be set for ValueItemChanged subscriptions");
					}

					if (PriorityTo.HasValue)
					{
						yield return new ValidationResult("Filter (PriorityTo) should not be set for ValueItemChanged subscriptions");
					}

					if (TypesFilter.Any())
					{
						yield return new ValidationResult("Filter (Types) should not be set for ValueItem subscriptions");
					}

					break;
				// Alarm and system event subscriptions accept all filters.
				case EwsSubscriptionEventTypeEnum.SystemEventChanged:
				case EwsSubscriptionEventTypeEnum.AlarmEventChanged:
					break;
				default:
					// Thrown during enumeration, for a SubscriptionEventType value not listed
					// above.
					throw new ArgumentOutOfRangeException(nameof(SubscriptionEventType), SubscriptionEventType, null);
			}
		}

		/// <summary>
		/// One flag per fault handler that retries with a nested ReadData.
		/// </summary>
		private struct SubscriptionErrorFlowHelper
		{
			public bool HandledInvalidSubscriptionId;
			public bool HandledInvalidNotificationId;
			public bool HandledSubscriptionTerminated;
		}
	}
}
