/*
 * Validates a Subscribe request and turns its text parameters into typed protected properties that
 * the derived class reads when it creates the subscription. After the base checks, it requires a
 * non-empty id list in which each id is well formed and accessible. It then parses event type,
 * mode and id type, and checks the optional priority window and type names against the list that
 * matches the event type. Last, it works out the subscription Duration. Any failure raises a SOAP
 * fault, so the properties are only meaningful once ValidateRequest has returned normally.
 */
using System;
using System.Collections.Generic;
using Ews.Common;
using SxL.Common;

namespace Ews.Server.Contract.Processor
{
    public abstract class SubscribeProcessor : RequestProcessorBase<SubscribeRequest, SubscribeResponse1>
    {
        protected sealed override EwsMethodCall Method { get { return EwsMethodCall.Subscribe; } }

        protected TimeSpan Duration { get; set; }
        protected EwsSubscriptionEventTypeEnum EventType { get; set; }
        protected EwsSubscriptionEventModeEnum EventMode { get; set; }
        protected EwsEventIdTypeModeEnum IdType { get; set; }
        protected int PriorityFrom { get; set; }
        /// <summary>
        /// Stays at 1000, and PriorityFrom stays at 0, when the request has no event filter.
        /// </summary>
        protected int PriorityTo { get; set; } = 1000;
        protected List<string> Types { get; set; }
        
        protected SubscribeProcessor(): this(null) { }
        protected SubscribeProcessor(IInformationProvider informationProvider) : base(informationProvider) { }

        protected override void ValidateRequest(SubscribeRequest request)
        {
            base.ValidateRequest(request);

            var subscribe = request.Subscribe;

            // Filter is known to be non-null here because IsValidRequest refused a request without
            // one during base validation.
            if (subscribe.Filter.Ids == null || subscribe.Filter.Ids.Id == null || subscribe.Filter.Ids.Id.Count == 0)
            {
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Missing_Id_List);
            }

            // Unlike GetValues, which reports bad ids one by one, the first empty or inaccessible
            // id here fails the whole subscription.
            foreach (var id in subscribe.Filter.Ids.Id)
            {
                AssertIsValidId(id);
                AssertUserHasAccess(id);
            }

            EventType = ExtractEventTypeParameter(subscribe.Filter.EventType);
            EventMode = ExtractEventModeParameter(subscribe.Mode);
            // The id type mode never faults; unknown text falls back to ItemId.
            IdType = ExtractEventIdTypeMode(subscribe.Filter.Ids.eventMode);
            if (subscribe.Filter.EventFilter != null)
            {
                PriorityFrom = ExtractPriorityParameter(subscribe.Filter.EventFilter.PriorityFrom, 0);
                PriorityTo = ExtractPriorityParameter(subscribe.Filter.EventFilter.PriorityTo, 1000);

                if (PriorityFrom > PriorityTo)
                {
                    throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Priority);
                }

                Types = subscribe.Filter.EventFilter.Types;

                if (Types != null && Types.Count > 0)
                {
                    // Type names are checked against the alarm or system list according to the
                    // event type; any other event type with a non-empty type list faults with
                    // Invalid_EventType.
                    switch (EventType)
                    {
                        case EwsSubscriptionEventTypeEnum.AlarmEventChanged:
                            AssertValidAlarmEventTypes(Types);
                            break;
                        case EwsSubscriptionEventTypeEnum.SystemEventChanged:
                            AssertValidSystemEventTypes(Types);
                            break;
                        default:
                            throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_EventType);
                    }
                }
            }

            if (string.IsNullOrEmpty(subscribe.Expires))
            {
                Duration = InformationProvider.DefaultSubscriptionDuration;
            }
            else
            {
                try
                {
                    Duration = subscribe.Expires.ToTimeSpan();
                }
                catch
                {
                    throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Expiration);
                }
            }

            // Whether the duration comes from the request or from the provider default, it must
            // not exceed the provider's maximum in minutes.
            if (Duration.TotalMinutes > InformationProvider.MaximumSubscriptionDurationInMinutes)
                throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Expiration);
        }

        protected override bool IsValidRequest(SubscribeRequest request)
        {
            return base.IsValidRequest(request) && request.Subscribe.Filter != null;
        }
    }
}
