/*
 * Drives the base data-exchange processors through the same public operations WCF calls, with a
 * thread principal that holds claims for every operation. A private TestDataExchange supplies the
 * server information from its own fields and creates only the three processors the tests reach;
 * every other processor factory throws. Its History processor pages an in-memory list of integers
 * and stores each continuation under a GUID in a dictionary that the exchange owns, which lets a
 * later request resume from it. Each refusal surfaces as a FaultException<string>, and FaultOf
 * reduces that to its subcode name so the tests can compare codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using Ews.Common;
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using NUnit.Framework;

namespace Tests.Contract
{
    /// <summary>
    /// The base processors' rules, reached the way WCF reaches them: through an operation of DataExchangeBase.
    /// </summary>
    public class DataExchangeBaseTests
    {
        /// <summary>
        /// Holds the principal that was on the thread before SetUp, so that TearDown can put it
        /// back and the test's identity does not reach later tests running on the same thread.
        /// </summary>
        private IPrincipal _previousPrincipal;

        [SetUp]
        public void SignIn()
        {
            // The caller the digest managers would have authorized, allowed every operation.
            _previousPrincipal = Thread.CurrentPrincipal;
            // Builds one claim for each EwsMethodCall name, with the value "true"; adding a Name
            // claim gives the identity its user name.
            var claims = Enum.GetNames(typeof(EwsMethodCall)).Select(x => new Claim(x, "true")).ToList();
            claims.Add(new Claim(ClaimTypes.Name, "user"));
            // A non-empty authentication type makes the ClaimsIdentity report IsAuthenticated as
            // true.
            Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity(claims, "Digest"));
        }

        [TearDown]
        public void SignOut()
        {
            Thread.CurrentPrincipal = _previousPrincipal;
        }

        private static string FaultOf(TestDelegate call)
        {
            // Assert.Throws accepts only this exact exception type, so a FaultException of another
            // detail type, or any other exception, fails the test here.
            var fault = Assert.Throws<FaultException<string>>(call);
            // The client reads the code back from the first subcode.
            return fault.Code.SubCode.Name;
        }

        [Test]
        public void AMethodTheServerDoesNotSupportIsRefused()
        {
            var exchange = new TestDataExchange();
            exchange.Methods.Remove(EwsMethodCall.GetWebServiceInformation.ToString());

            // SupportedMethodNames returns the same Methods list object, so removing the name from
            // it on the line above is what the base sees when it checks the call.
            Assert.AreEqual("Operation_Not_Supported", FaultOf(() => exchange.GetWebServiceInformation(
                new GetWebServiceInformationRequest1(new GetWebServiceInformationRequest { version = "1.2" }))));
        }

        [Test]
        public void AMethodOfVersion12IsRefusedInA11Request()
        {
            var exchange = new TestDataExchange();

            // GetAlarmEventTypes belongs to version 1.2, so a request that declares version 1.1 is
            // expected to be refused as an invalid request rather than as unsupported.
            Assert.AreEqual("Invalid_Request", FaultOf(() => exchange.GetAlarmEventTypes(
                new GetAlarmEventTypesRequest1(new GetAlarmEventTypesRequest { version = "1.1" }))));
        }

        [Test]
        public void MetadataIsRefusedWhereTheServerDoesNotAllowIt()
        {
            // MetadataAllowed reads this field, so turning it off makes a request with metadata
            // set to true fault with the code below.
            var exchange = new TestDataExchange { Metadata = false };

            Assert.AreEqual("Metadata_Not_Supported", FaultOf(() => exchange.GetHistory(new GetHistoryRequest1(new GetHistoryRequest
            {
                version = "1.2",
                metadata = true,
                GetHistoryParameter = new GetHistoryParameterType { Id = "h1" }
            }))));
        }

        [Test]
        public void MoreDataRefReturnsTheNextPageAndABadReferenceIsRefused()
        {
            // With PageSize at 2 and three records, the first page holds 1 and 2 with more data
            // flagged, and the second page, fetched by the returned MoreDataRef, holds only 3 with
            // the flag cleared.
            var exchange = new TestDataExchange { Records = { 1, 2, 3 } };

            var first = exchange.GetHistory(new GetHistoryRequest1(new GetHistoryRequest
            {
                version = "1.2",
                GetHistoryParameter = new GetHistoryParameterType { Id = "h1" }
            })).GetHistoryResponse;
            // The values come back as strings because ConvertToListOfEwsData calls ToString on
            // each boxed integer.
            Assert.AreEqual(new[] { "1", "2" }, first.GetHistoryHistoryRecords.List.Select(x => x.Value).ToArray());
            Assert.IsTrue(first.GetHistoryResponseStatus.MoreDataAvailable);
            // The response is expected to carry the same version as the request.
            Assert.AreEqual("1.2", first.version);

            var second = exchange.GetHistory(new GetHistoryRequest1(new GetHistoryRequest
            {
                version = "1.2",
                GetHistoryParameter = new GetHistoryParameterType { Id = "h1", MoreDataRef = first.GetHistoryResponseStatus.MoreDataRef }
            })).GetHistoryResponse;
            Assert.AreEqual(new[] { "3" }, second.GetHistoryHistoryRecords.List.Select(x => x.Value).ToArray());
            Assert.IsFalse(second.GetHistoryResponseStatus.MoreDataAvailable);

            // ExtractPagingData returns null for a key that is not in References, and the test
            // expects that to surface as Invalid_Reference.
            Assert.AreEqual("Invalid_Reference", FaultOf(() => exchange.GetHistory(new GetHistoryRequest1(new GetHistoryRequest
            {
                version = "1.2",
                GetHistoryParameter = new GetHistoryParameterType { Id = "h1", MoreDataRef = "no-such-reference" }
            }))));
        }

        [Test]
        public void AnAggregationWithoutPeriodsIsRefused()
        {
            var exchange = new TestDataExchange();

            // The filter names an aggregation group and type but gives no periods, and the test
            // expects the request to be refused as invalid.
            Assert.AreEqual("Invalid_Request", FaultOf(() => exchange.GetHistoricalDataAggregation(
                new GetHistoricalDataAggregationRequest1(new GetHistoricalDataAggregationRequest
                {
                    version = "1.2",
                    GetHistoricalDataAggregationParameter = new GetHistoricalDataAggregationParameterType { Id = "h1" },
                    GetHistoricalDataAggregationFilter = new GetHistoricalDataAggregationFilterType { AggregationGroup = "20", AggregationType = "1" }
                }))));
        }

        /// <summary>
        /// A server whose information comes from its own fields and whose history is an in-memory list of
        /// numbers. Operations the tests do not call have no processor.
        /// </summary>
        private class TestDataExchange : DataExchangeBase<object, object, object>
        {
            /// <summary>
            /// Starts as every EwsMethodCall name, so every operation is supported until a test
            /// removes one.
            /// </summary>
            public readonly List<string> Methods = Enum.GetNames(typeof(EwsMethodCall)).ToList();
            public readonly List<int> Records = new List<int>();
            /// <summary>
            /// Maps each MoreDataRef handed to a client to the paging state needed to resume;
            /// PushDataOntoResponse fills it and ExtractPagingData reads it.
            /// </summary>
            public readonly Dictionary<string, HistoryPagingData> References = new Dictionary<string, HistoryPagingData>();
            public bool Metadata = true;

            public override string ServerName => "test";
            public override string ServerId => "1";
            public override string ServerVersion => "1.0";
            /// <summary>
            /// Two records per page is what splits the three test records across two pages.
            /// </summary>
            public override int PageSize => 2;
            public override List<string> SupportedMethodNames => Methods;
            public override List<string> SupportedProfiles => new List<string>();
            public override List<string> SupportedAlarmEventTypes => new List<string>();
            public override List<string> SupportedSystemEventTypes => new List<string>();
            public override int MaximumSubscriptionDurationInMinutes => 60;
            public override bool MetadataAllowed => Metadata;
            public override TimeSpan DefaultSubscriptionDuration => TimeSpan.FromMinutes(10);
            public override string LogCategory => "Tests";
            public override bool IsLicensed => false;
            public override Dictionary<string, string> CustomLicenseFeatures => new Dictionary<string, string>();

            /// <summary>
            /// Only these three operations have working processors; calling any other operation
            /// makes its factory throw NotSupportedException.
            /// </summary>
            protected override GetAlarmEventTypesProcessor CreateGetAlarmEventTypesProcessor() => new AlarmEventTypes(this);
            protected override GetHistoryProcessor<object> CreateGetHistoryProcessor() => new History(this);
            protected override GetHistoricalDataAggregationProcessor CreateGetHistoricalDataAggregationProcessor() => new Aggregation(this);

            protected override AcknowledgeAlarmEventsProcessor CreateAcknowledgeAlarmEventsProcessor() => throw new NotSupportedException();
            protected override ForceValuesProcessor CreateForceValuesProcessor() => throw new NotSupportedException();
            protected override GetAlarmEventsProcessor<object> CreateGetAlarmEventsProcessor() => throw new NotSupportedException();
            protected override GetAlarmHistoryProcessor<object> CreateGetAlarmHistoryProcessor() => throw new NotSupportedException();
            protected override GetContainerItemsProcessor CreateGetContainerItemsProcessor() => throw new NotSupportedException();
            protected override GetEnumsProcessor CreateGetEnumsProcessor() => throw new NotSupportedException();
            protected override GetHierarchicalInformationProcessor CreateGetHierarchicalInformationProcessor() => throw new NotSupportedException();
            protected override GetItemsProcessor CreateGetItemsProcessor() => throw new NotSupportedException();
            protected override GetNotificationProcessor<object> CreateGetNotificationProcessor() => throw new NotSupportedException();
            protected override GetSystemEventsProcessor CreateGetSystemEventsProcessor() => throw new NotSupportedException();
            protected override GetUpdatedAlarmEventsProcessor<object> CreateGetUpdatedAlarmEventsProcessor() => throw new NotSupportedException();
            protected override GetSystemEventTypesProcessor CreateGetSystemEventTypesProcessor() => throw new NotSupportedException();
            protected override GetValuesProcessor CreateGetValuesProcessor() => throw new NotSupportedException();
            protected override RenewProcessor CreateRenewProcessor() => throw new NotSupportedException();
            protected override SetValuesProcessor CreateSetValuesProcessor() => throw new NotSupportedException();
            protected override SubscribeProcessor CreateSubscribeProcessor() => throw new NotSupportedException();
            protected override UnforceValuesProcessor CreateUnforceValuesProcessor() => throw new NotSupportedException();
            protected override UnsubscribeProcessor CreateUnsubscribeProcessor() => throw new NotSupportedException();
        }

        private class AlarmEventTypes : GetAlarmEventTypesProcessor
        {
            public AlarmEventTypes(IInformationProvider provider) : base(provider) { }

            /// <summary>
            /// Reads the list from the provider, which for the test exchange is always empty.
            /// </summary>
            protected override List<string> GetAlarmEventTypeNames() => InformationProvider.SupportedAlarmEventTypes;
        }

        private class Aggregation : GetHistoricalDataAggregationProcessor
        {
            public Aggregation(IInformationProvider provider) : base(provider) { }

            /// <summary>
            /// Returns an empty response, because the test only checks that the request is refused
            /// before it gets this far.
            /// </summary>
            protected override GetHistoricalDataAggregationResponse1 ProcessRequest_Subclass(GetHistoricalDataAggregationRequest1 request) =>
                new GetHistoricalDataAggregationResponse1(new GetHistoricalDataAggregationResponse());
        }

        private class History : GetHistoryProcessor<object>
        {
            /// <summary>
            /// Kept as the concrete exchange, not as the provider interface, so that the processor
            /// can reach Records and References.
            /// </summary>
            private readonly TestDataExchange _exchange;

            public History(TestDataExchange exchange) : base(exchange)
            {
                _exchange = exchange;
            }

            protected override GetHistoryResponse1 CreateResponse() => new GetHistoryResponse1(new GetHistoryResponse
            {
                GetHistoryHistoryRecords = new HistoryRecordsType(),
                GetHistoryResponseStatus = new HistoryResponseStatusType()
            });

            /// <summary>
            /// Boxes the integers so that the base can page them as an IQueryable of object.
            /// </summary>
            protected override IQueryable<object> GetQueryableList() => _exchange.Records.Cast<object>().AsQueryable();

            protected override List<HistoryRecordType> ConvertToListOfEwsData(IQueryable<object> pageOfData) =>
                pageOfData.Select(x => new HistoryRecordType { Value = x.ToString() }).ToList();

            /// <summary>
            /// The page and the more-data flag are always written; a continuation reference is
            /// created and stored only when more data remains, so the last page carries no
            /// MoreDataRef.
            /// </summary>
            protected override void PushDataOntoResponse(GetHistoryResponse1 response, List<HistoryRecordType> pageOfData, bool moreDataAvailable, int nextPage, bool isLastPage)
            {
                response.GetHistoryResponse.GetHistoryHistoryRecords.List = pageOfData;
                response.GetHistoryResponse.GetHistoryResponseStatus.MoreDataAvailable = moreDataAvailable;
                if (!moreDataAvailable) return;
                // Records the page to resume from together with the inherited TimeFrom and TimeTo,
                // so a follow-up request continues with the same time range.
                var data = new HistoryPagingData { MoreDataRef = Guid.NewGuid().ToString(), NextPage = nextPage, TimeFrom = TimeFrom, TimeTo = TimeTo };
                _exchange.References[data.MoreDataRef] = data;
                response.GetHistoryResponse.GetHistoryResponseStatus.MoreDataRef = data.MoreDataRef;
            }

            protected override HistoryPagingData ExtractPagingData(string moreDataRef)
            {
                HistoryPagingData data;
                // A miss yields null instead of throwing, which leaves the base to decide how an
                // unknown reference is refused.
                return _exchange.References.TryGetValue(moreDataRef, out data) ? data : null;
            }
        }
    }
}
