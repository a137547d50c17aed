/*
 * Handles subscribe requests. It resolves the requested ids to data items, registers an alarm,
 * hierarchy or value subscription through the data adapter, and reports one result per id or per
 * found child. The constructor wires the data adapter in as the information provider and takes an
 * action broker and a cache from the object factory. ProcessRequest_Subclass picks a path from the
 * inherited IdType and EventType values and fills a shared item list and result list through the
 * Extract helpers and CreateResultType. It then marks as failed any successful result whose item
 * the new subscription did not keep. Disposal releases the data adapter and any processor value
 * source the instance holds.
 */
namespace Mongoose.Ews.Server.Processor
{
    #region Namespaces
    using Common;
    using Common.Data;
    using Data;
    using global::Ews.Common;
    using global::Ews.Server.Contract;
    using global::Ews.Server.Contract.Processor;
    using SxL.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    #endregion

    public class MongooseSubscribeProcessor : SubscribeProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        #region Fields
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        /// <summary>
        /// Set by Dispose(bool) so the adapter and value source are released at most once, even if
        /// Dispose runs repeatedly.
        /// </summary>
        bool _disposed;
        #endregion

        #region Constructor
        public MongooseSubscribeProcessor()
        {
            // Injection runs before the next line, which reads DataAdapter to hand it to
            // InformationProvider; in the other order that line would read the property before
            // injection.
            this.InjectDataAdapter();

            InformationProvider = DataAdapter;
            ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }
        #endregion

        #region Properties
        #region DataAdapter
        /// <summary>
        /// Gets or sets the data persistence layer.
        /// </summary>
        /// <value>
        /// The data persistence layer.
        /// </value>
        public EwsServerDataAdapter DataAdapter { get; set; }
        #endregion

        #region ProcessorValueSource
        /// <summary>
        /// Gets or sets the processor value source.
        /// </summary>
        /// <value>
        /// The processor value source.
        /// </value>
        public IProcessorValueDataSource ProcessorValueSource
        {
            // Created lazily from the object factory on first read and kept for later reads, until
            // the setter or disposal clears it.
            get { return _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>()); }
            set
            {
                // The value source being replaced is disposed before the new one is stored, so
                // this processor releases whatever source it held.
                DisposeOfProcessorValueDataSource();
                _processorValueDataSource = value;
            }
        }
        #endregion
        #endregion

        #region Methods
        #region DisposeOfProcessorValueDataSource
        /// <summary>
        /// Disposes of the processor value data source.
        /// </summary>
        private void DisposeOfProcessorValueDataSource()
        {
            // A null field makes this a no-op; clearing the field afterwards lets a later read of
            // ProcessorValueSource create a fresh instance.
            if (_processorValueDataSource == null)
            {
                return;
            }

            _processorValueDataSource.Dispose();
            _processorValueDataSource = null;
        }
        #endregion

        #region ProcessRequest_Subclass
        /// <summary>
        /// Processes the request.
        /// </summary>
        /// <param name="request">The request.</param>
        protected override SubscribeResponse1 ProcessRequest_Subclass(SubscribeRequest request)
        {
            EwsSubscription subscription = null;
            // Convert.ToInt32 rounds to the nearest whole minute, with ties going to the even
            // number: 30.4 minutes gives 30, 30.6 gives 31 and 30.5 gives 30.
            var duration = Convert.ToInt32(Duration.TotalMinutes);
            // Both lists are filled in step: every requested id or found child adds a result,
            // while only found items go into dataList, which becomes the subscription's item set.
            var resultTypeList = new List<ResultType>();
            var dataList = new List<EwsCommonDataItem<int>>();

            // ItemId mode treats each requested id as the item itself, while ContainerItemId mode
            // treats it as a container whose children are subscribed.
            switch (IdType)
            {
                case EwsEventIdTypeModeEnum.ItemId:
                    switch (EventType)
                    {
                        case EwsSubscriptionEventTypeEnum.AlarmEventChanged:
                            // Gives one result per requested id, in request order; only ids
                            // matching an alarm item add to dataList.
                            ExtractEntityAndResultTypeByAlternateId(DataAdapter.AlarmItems, request.Subscribe.Filter.Ids.Id, dataList, resultTypeList);
                            // PriorityFrom, PriorityTo and Types are passed with the collected
                            // alarms when the alarm subscription is created.
                            subscription = DataAdapter.AddAlarmSubscription(duration, dataList.Cast<EwsAlarmItem>().ToList(), PriorityFrom, PriorityTo, Types);
                            break;
                        case EwsSubscriptionEventTypeEnum.HierarchyChanged:
                            foreach (var alternateId in request.Subscribe.Filter.Ids.Id)
                            {
                                // By item id, hierarchy lookups search the whole common data model
                                // instead of a single collection, so any kind of item can be
                                // named.
                                var commonDataItem = DataAdapter.FindCommonDataModelItemByAlternateId(alternateId);
                                if (commonDataItem != null)
                                {
                                    dataList.Add(commonDataItem);
                                }

                                resultTypeList.Add(CreateResultType(alternateId, commonDataItem));
                            }

                            subscription = DataAdapter.AddHierarchySubscription(duration, dataList);
                            break;
                        case EwsSubscriptionEventTypeEnum.ValueItemChanged:
                            ExtractEntityAndResultTypeByAlternateId(DataAdapter.ValueItems, request.Subscribe.Filter.Ids.Id, dataList, resultTypeList);
                            subscription = DataAdapter.AddValueSubscription(duration, dataList.Cast<EwsValueItem>().ToList());
                            break;
                        default:
                            // Any other event type ends the request with an Invalid_Value fault
                            // before a subscription is created.
                            throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Value);
                    }
                    break;
                case EwsEventIdTypeModeEnum.ContainerItemId:
                    switch (EventType)
                    {
                        case EwsSubscriptionEventTypeEnum.AlarmEventChanged:
                            // An unknown container gives one failed result under the container id.
                            // A known one gives results under each child's own id and none for the
                            // container itself. For example, container C holding alarms A1 and A2
                            // yields successes for A1 and A2, while an unknown X yields one
                            // failure for X.
                            foreach (var ciId in request.Subscribe.Filter.Ids.Id)
                            {
                                if (DataAdapter.ContainerItems.Any(x => x.AlternateId == ciId))
                                {
                                    ExtractEntityAndResultTypeByContainerItemId(DataAdapter.AlarmItems, ciId, dataList, resultTypeList);
                                }
                                else
                                {
                                    resultTypeList.Add(CreateResultType(ciId, null));
                                }
                            }

                            subscription = DataAdapter.AddAlarmSubscription(duration, dataList.Cast<EwsAlarmItem>().ToList(), PriorityFrom, PriorityTo, Types);
                            break;
                        case EwsSubscriptionEventTypeEnum.HierarchyChanged:
                            foreach (var ciId in request.Subscribe.Filter.Ids.Id)
                            {
                                if (DataAdapter.ContainerItems.Any(x => x.AlternateId == ciId))
                                {
                                    // Children from all five collections are gathered into one
                                    // list in this order, so a hierarchy subscription on a
                                    // container covers its alarm, container, value, history and
                                    // enum children.
                                    ExtractEntityAndResultTypeByContainerItemId(DataAdapter.AlarmItems, ciId, dataList, resultTypeList);
                                    ExtractEntityAndResultTypeByContainerItemId(DataAdapter.ContainerItems, ciId, dataList, resultTypeList);
                                    ExtractEntityAndResultTypeByContainerItemId(DataAdapter.ValueItems, ciId, dataList, resultTypeList);
                                    ExtractEntityAndResultTypeByContainerItemId(DataAdapter.HistoryItems, ciId, dataList, resultTypeList);
                                    ExtractEntityAndResultTypeByContainerItemId(DataAdapter.EnumItems, ciId, dataList, resultTypeList);
                                }
                                else
                                {
                                    resultTypeList.Add(CreateResultType(ciId, null));
                                }
                            }

                            subscription = DataAdapter.AddHierarchySubscription(duration, dataList);
                            break;
                        case EwsSubscriptionEventTypeEnum.ValueItemChanged:
                            foreach (var ciId in request.Subscribe.Filter.Ids.Id)
                            {
                                if (DataAdapter.ContainerItems.Any(x => x.AlternateId == ciId))
                                {
                                    ExtractEntityAndResultTypeByContainerItemId(DataAdapter.ValueItems, ciId, dataList, resultTypeList);
                                }
                                else
                                {
                                    resultTypeList.Add(CreateResultType(ciId, null));
                                }
                            }

                            subscription = DataAdapter.AddValueSubscription(duration, dataList.Cast<EwsValueItem>().ToList());
                            break;
                        default:
                            throw MessageFactory.CreateFaultException(SoapFaultCodes.Invalid_Value);
                    }
                    break;
            }

            // This query is deferred, so each Any call below runs it again against the adapter's
            // current subscription items.
            var subscriptionItems = DataAdapter.SubscriptionItems.Where(x => x.SubscriptionId == subscription.Id);
            // A found item that the subscription did not take is turned into an Invalid_Id
            // failure, so the response only claims items that are really subscribed.
            foreach (var resultType in resultTypeList.Where(resultType => resultType.Success && !subscriptionItems.Any(x => x.AlternateId == resultType.Id)))
            {
                resultType.Success = false;
                resultType.Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Invalid_Id);
            }

            return new SubscribeResponse1
            {
                SubscribeResponse = new SubscribeResponse
                {
                    SubscriptionManager = null,
                    SubscriptionId = subscription.AlternateId,
                    Expires = (subscription.ExpiresOn - DateTime.UtcNow).ToDuration(),
                    Results = resultTypeList
                }
            };
        }
        #endregion

        #region ExtractEntityAndResultTypeByAlternateId
        /// <summary>
        /// Extracts the entity and result type by alternate identifier.
        /// </summary>
        /// <typeparam name="T">The type of the data item.</typeparam>
        /// <param name="queryable">The queryable.</param>
        /// <param name="ids">The ids.</param>
        /// <param name="items">The items.</param>
        /// <param name="resultTypes">The result types.</param>
        private void ExtractEntityAndResultTypeByAlternateId<T>(IQueryable<T> queryable, List<string> ids, List<EwsCommonDataItem<int>> items, List<ResultType> resultTypes)
            where T : EwsCommonDataItem<int>
        {
            // Results follow the order of ids; a repeated id produces a repeated result and, when
            // found, adds the same entity to items again.
            foreach (var id in ids)
            {
                // If several items share an alternate id, only the first one the query returns is
                // used.
                var entity = queryable.FirstOrDefault(x => x.AlternateId == id);
                if (entity != null)
                {
                    items.Add(entity);
                }

                resultTypes.Add(CreateResultType(id, entity));
            }
        }
        #endregion

        #region ExtractEntityAndResultTypeByAlternateId
        /// <summary>
        /// Extracts the entity and result type by alternate identifier.
        /// </summary>
        /// <typeparam name="T">The type of the data item.</typeparam>
        /// <param name="queryable">The queryable.</param>
        private Tuple<List<EwsCommonDataItem<int>>, List<ResultType>> ExtractEntityAndResultTypeByAlternateId<T>(IQueryable<T> queryable)
            where T : EwsCommonDataItem<int>
        {
            var dataList = new List<EwsCommonDataItem<int>>();
            var resultTypeList = new List<ResultType>();

            // The query runs once; each item becomes a successful result keyed by its own
            // AlternateId, since CreateResultType only fails on null.
            foreach (var item in queryable.ToList())
            {
                dataList.Add(item);
                resultTypeList.Add(CreateResultType(item.AlternateId, item));
            }

            return new Tuple<List<EwsCommonDataItem<int>>, List<ResultType>>(dataList, resultTypeList);
        }
        #endregion

        #region ExtractEntityAndResultTypeByContainerItemId
        /// <summary>
        /// Extracts the entity and result type by container item identifier.
        /// </summary>
        /// <typeparam name="T">The type of the data item.</typeparam>
        /// <param name="queryable">The queryable.</param>
        /// <param name="containerItemId">The container item identifier.</param>
        /// <param name="items">The items.</param>
        /// <param name="resultTypes">The result types.</param>
        private void ExtractEntityAndResultTypeByContainerItemId<T>(IQueryable<T> queryable, string containerItemId, List<EwsCommonDataItem<int>> items, List<ResultType> resultTypes)
            where T : EwsCommonDataItem<int>
        {
            // A null or empty container id widens the match to every item that has any parent.
            if (!string.IsNullOrEmpty(containerItemId))
            {
                // The Parent null test comes first, so items without a parent are excluded before
                // Parent.AlternateId is compared.
                var entities = ExtractEntityAndResultTypeByAlternateId(queryable.Where(x => x.Parent != null && x.Parent.AlternateId == containerItemId));
                items.AddRange(entities.Item1.ToList());
                resultTypes.AddRange(entities.Item2);
            }
            else
            {
                var entities = ExtractEntityAndResultTypeByAlternateId(queryable.Where(x => x.Parent != null));
                items.AddRange(entities.Item1.ToList());
                resultTypes.AddRange(entities.Item2);
            }
        }
        #endregion

        #region CreateResultType
        /// <summary>
        /// Creates the type of the result.
        /// </summary>
        /// <param name="alternateId">The alternate identifier.</param>
        /// <param name="serverItem">The server item.</param>
        private ResultType CreateResultType(string alternateId, EwsCommonDataItem<int> serverItem)
        {
            // A null item means the id was not found and gives a failed result carrying the
            // Invalid_Id message.
            if (serverItem == null)
            {
                return new ResultType
                {
                    Id = alternateId,
                    Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Invalid_Id),
                    Success = false
                };
            }

            // Found items start as successes with no message; ProcessRequest_Subclass may still
            // turn them into Invalid_Id failures if the subscription did not keep them.
            return new ResultType
            {
                Id = alternateId,
                Message = null,
                Success = true
            };
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The base class is disposed on every call; the _disposed guard only stops this
            // class's own cleanup from repeating.
            base.Dispose(disposing);

            if (!_disposed)
            {
                if (disposing)
                {
                    // The adapter and value source are released only when disposing is true,
                    // though _disposed is set on both paths.
                    DataAdapter?.Dispose();

                    DisposeOfProcessorValueDataSource();
                }

                _disposed = true;
            }
        }
        #endregion
        #endregion
    }
}
