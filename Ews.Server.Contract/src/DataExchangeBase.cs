/*
 * Implements the data exchange service as a generic abstract base in which every public operation
 * is a thin dispatcher: it asks the matching protected factory for a processor, returns what that
 * processor's ProcessRequest yields, and disposes the processor on the way out. TAlarm, THistory
 * and TNotification only decide the element types of the alarm, history and notification
 * processors. The abstract properties describe the server, and the default web-service-information
 * factory passes this very instance to its processor as the source of that description. The base
 * holds no fields, so nothing is shared between calls except what the subclass keeps itself.
 */
using System;
using System.Collections.Generic;
using Ews.Common;
using Ews.Server.Contract.Processor;

namespace Ews.Server.Contract
{
    /// <summary>
    /// Service implementation of IDataExchange. Each operation creates its processor through the factory the
    /// subclass provides, hands it the request and disposes it. The subclass reports the server information.
    /// Nothing is read from the subclass in the constructor: the processors need the caller's claims, which
    /// exist only once the call has been authorized.
    /// </summary>
    public abstract class DataExchangeBase<TAlarm, THistory, TNotification> : IDataExchange, IInformationProvider
        where TAlarm : class
        where THistory : class
        where TNotification : class
    {
        /// <summary>
        /// The same string appears as the Namespace in the XML attributes on the contract and
        /// message types, so an override changes only the value reported here, not the namespace
        /// the messages are serialized in.
        /// </summary>
        public virtual string UsedNameSpace
        {
            get { return "http://www.zallanex-electric.com/common/dataexchange/2011/05"; }
        }

        public abstract string ServerName { get; }
        public abstract string ServerId { get; }
        public abstract string ServerVersion { get; }
        public abstract int PageSize { get; }
        public abstract List<string> SupportedMethodNames { get; }
        public abstract List<string> SupportedProfiles { get; }
        public abstract List<string> SupportedAlarmEventTypes { get; }
        public abstract List<string> SupportedSystemEventTypes { get; }
        /// <summary>
        /// The maximum is an int counted in minutes while the default below is a TimeSpan, so the
        /// units differ: a maximum of 60 here matches TimeSpan.FromMinutes(60) there.
        /// </summary>
        public abstract int MaximumSubscriptionDurationInMinutes { get; }
        public abstract bool MetadataAllowed { get; }
        public abstract TimeSpan DefaultSubscriptionDuration { get; }
        public abstract string LogCategory { get; }
        public abstract bool IsLicensed { get; }
        public abstract Dictionary<string, string> CustomLicenseFeatures { get; }

        /// <summary>
        /// Each factory is called once per request by its operation, and that operation disposes
        /// the result when it returns, so a factory must return a new processor on every call
        /// rather than a cached one that would already be disposed on the second request.
        /// </summary>
        protected abstract AcknowledgeAlarmEventsProcessor CreateAcknowledgeAlarmEventsProcessor();

        protected abstract ForceValuesProcessor CreateForceValuesProcessor();

        /// <summary>
        /// TAlarm is shared by the alarm events, alarm history and updated alarm events processors,
        /// so all three work with the same alarm element type.
        /// </summary>
        protected abstract GetAlarmEventsProcessor<TAlarm> CreateGetAlarmEventsProcessor();

        protected abstract GetAlarmEventTypesProcessor CreateGetAlarmEventTypesProcessor();

        protected abstract GetAlarmHistoryProcessor<TAlarm> CreateGetAlarmHistoryProcessor();

        protected abstract GetContainerItemsProcessor CreateGetContainerItemsProcessor();

        protected abstract GetEnumsProcessor CreateGetEnumsProcessor();

        protected abstract GetHierarchicalInformationProcessor CreateGetHierarchicalInformationProcessor();

        protected abstract GetHistoricalDataAggregationProcessor CreateGetHistoricalDataAggregationProcessor();

        protected abstract GetHistoryProcessor<THistory> CreateGetHistoryProcessor();

        protected abstract GetItemsProcessor CreateGetItemsProcessor();

        protected abstract GetNotificationProcessor<TNotification> CreateGetNotificationProcessor();

        protected abstract GetSystemEventsProcessor CreateGetSystemEventsProcessor();

        protected abstract GetSystemEventTypesProcessor CreateGetSystemEventTypesProcessor();

        protected abstract GetUpdatedAlarmEventsProcessor<TAlarm> CreateGetUpdatedAlarmEventsProcessor();

        protected abstract GetValuesProcessor CreateGetValuesProcessor();

        /// <summary>
        /// The only concrete processor: by default it reports this instance's information.
        /// </summary>
        protected virtual GetWebServiceInformationProcessor CreateGetWebServiceInformationProcessor()
        {
            // The processor gets the live instance rather than copied values, so the abstract
            // properties are only read when the processor reads them, after the call has been
            // authorized.
            return new GetWebServiceInformationProcessor(this);
        }

        protected abstract RenewProcessor CreateRenewProcessor();

        protected abstract SetValuesProcessor CreateSetValuesProcessor();

        protected abstract SubscribeProcessor CreateSubscribeProcessor();

        protected abstract UnforceValuesProcessor CreateUnforceValuesProcessor();

        protected abstract UnsubscribeProcessor CreateUnsubscribeProcessor();

        /// <summary>
        /// The return inside using runs Dispose after ProcessRequest has produced the response but
        /// before WCF serializes it, so a response must not depend on anything the processor
        /// releases in Dispose. If ProcessRequest throws, the processor is still disposed and the
        /// exception reaches the caller unchanged.
        /// </summary>
        public AcknowledgeAlarmEventsResponse1 AcknowledgeAlarmEvents(AcknowledgeAlarmEventsRequest1 request)
        {
            using (var processor = CreateAcknowledgeAlarmEventsProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public ForceValuesResponse1 ForceValues(ForceValuesRequest1 request)
        {
            using (var processor = CreateForceValuesProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetAlarmEventsResponse1 GetAlarmEvents(GetAlarmEventsRequest1 request)
        {
            using (var processor = CreateGetAlarmEventsProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetAlarmEventTypesResponse1 GetAlarmEventTypes(GetAlarmEventTypesRequest1 request)
        {
            using (var processor = CreateGetAlarmEventTypesProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetAlarmHistoryResponse1 GetAlarmHistory(GetAlarmHistoryRequest1 request)
        {
            using (var processor = CreateGetAlarmHistoryProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetContainerItemsResponse1 GetContainerItems(GetContainerItemsRequest1 request)
        {
            using (var processor = CreateGetContainerItemsProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetEnumsResponse1 GetEnums(GetEnumsRequest1 request)
        {
            using (var processor = CreateGetEnumsProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetHierarchicalInformationResponse1 GetHierarchicalInformation(GetHierarchicalInformationRequest1 request)
        {
            using (var processor = CreateGetHierarchicalInformationProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetHistoricalDataAggregationResponse1 GetHistoricalDataAggregation(GetHistoricalDataAggregationRequest1 request)
        {
            using (var processor = CreateGetHistoricalDataAggregationProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        /// <summary>
        /// THistory reaches only this processor, so it is the sole place where the history element
        /// type matters.
        /// </summary>
        public GetHistoryResponse1 GetHistory(GetHistoryRequest1 request)
        {
            using (var processor = CreateGetHistoryProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetItemsResponse1 GetItems(GetItemsRequest1 request)
        {
            using (var processor = CreateGetItemsProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        /// <summary>
        /// TNotification likewise reaches only the notification processor.
        /// </summary>
        public GetNotificationResponse1 GetNotification(GetNotificationRequest1 request)
        {
            using (var processor = CreateGetNotificationProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetSystemEventsResponse1 GetSystemEvents(GetSystemEventsRequest1 request)
        {
            using (var processor = CreateGetSystemEventsProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetSystemEventTypesResponse1 GetSystemEventTypes(GetSystemEventTypesRequest1 request)
        {
            using (var processor = CreateGetSystemEventTypesProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetUpdatedAlarmEventsResponse1 GetUpdatedAlarmEvents(GetUpdatedAlarmEventsRequest1 request)
        {
            using (var processor = CreateGetUpdatedAlarmEventsProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public GetValuesResponse1 GetValues(GetValuesRequest1 request)
        {
            using (var processor = CreateGetValuesProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        /// <summary>
        /// This is the only operation whose factory is virtual rather than abstract, so a subclass
        /// that keeps the default needs no override for it.
        /// </summary>
        public GetWebServiceInformationResponse1 GetWebServiceInformation(GetWebServiceInformationRequest1 request)
        {
            using (var processor = CreateGetWebServiceInformationProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        /// <summary>
        /// Renew, Subscribe and Unsubscribe take wrappers named without the 1 suffix, because their
        /// inner body elements are named Renew, Subscribe and Unsubscribe. Their responses still
        /// use the suffixed wrapper names.
        /// </summary>
        public RenewResponse1 Renew(RenewRequest request)
        {
            using (var processor = CreateRenewProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public SetValuesResponse1 SetValues(SetValuesRequest1 request)
        {
            using (var processor = CreateSetValuesProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public SubscribeResponse1 Subscribe(SubscribeRequest request)
        {
            using (var processor = CreateSubscribeProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        public UnforceValuesResponse1 UnforceValues(UnforceValuesRequest1 request)
        {
            using (var processor = CreateUnforceValuesProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }

        /// <summary>
        /// An operation added to IDataExchange needs a method here because this class implements
        /// that interface. Following the same pattern, it also needs its own factory above.
        /// </summary>
        public UnsubscribeResponse1 Unsubscribe(UnsubscribeRequest request)
        {
            using (var processor = CreateUnsubscribeProcessor())
            {
                return processor.ProcessRequest(request);
            }
        }
    }
}
