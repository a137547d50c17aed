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
    using System.Linq;
    #endregion

    /// <summary>
    /// Releases forced values. The base class drives each id through IsValidId, IsForced and
    /// UnforceValue, which share the item cached in _valueItem.
    /// </summary>
    public class MongooseUnforceValuesProcessor : UnforceValuesProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        #region Fields
        /// <summary>
        /// Set by IsValidId and read by the next two calls for the same id, so those calls must
        /// follow IsValidId for that id, and the processor cannot handle more than one request at a
        /// time.
        /// </summary>
        private EwsValueItem _valueItem;
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        bool _disposed;
        #endregion

        #region Constructor
        public MongooseUnforceValuesProcessor()
        {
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
            // Created on first use from the object factory.
            get { return _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>()); }
            set
            {
                // The previous source is disposed before being replaced, since this processor owns
                // it.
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
            if (_processorValueDataSource == null)
            {
                return;
            }

            _processorValueDataSource.Dispose();
            _processorValueDataSource = null;
        }
        #endregion

        #region UnforceValue
        /// <summary>
        /// Performs the unforce on the element. 
        /// This is called only if the element is not null and is forced
        /// </summary>
        /// <param name="valueItemId">The value item identifier.</param>
        protected override ResultType UnforceValue(string valueItemId)
        {
            // The valueItemId argument is not used; the item comes from the preceding IsValidId
            // call.
            _valueItem = DataAdapter.UnforceValueItem(_valueItem);

            return new ResultType
            {
                Id = _valueItem.AlternateId,
                Success = _valueItem.State != EwsValueStateEnum.Forced
            };
        }
        #endregion

        #region IsValidId
        /// <summary>
        /// Determines whether [is valid identifier] [the specified identifier].
        /// </summary>
        /// <param name="id">The identifier.</param>
        protected override bool IsValidId(string id)
        {
            // Caches the match, or null when none is found, for IsForced and UnforceValue.
            _valueItem = DataAdapter.ValueItems.FirstOrDefault(x => x.AlternateId == id);
            return _valueItem != null;
        }
        #endregion

        #region IsForced
        protected override bool IsForced(string valueItemId)
        {
            // Checks the cached item, not valueItemId, so it relies on IsValidId having just run
            // for the same id.
            return _valueItem != null && _valueItem.State == EwsValueStateEnum.Forced;
        }
        #endregion

        #region OnProcessRequestStarted
        /// <summary>
        /// Called when [process request started].
        /// </summary>
        /// <param name="request">The request.</param>
        protected override void OnProcessRequestStarted(UnforceValuesRequest1 request)
        {
            base.OnProcessRequestStarted(request);

            Logger.LogInfo(LogCategory.EwsServe, Method.ToString());
            Logger.LogDebug(LogCategory.EwsServe, request);
        }
        #endregion

        #region OnProcessRequestEnded
        /// <summary>
        /// Called when [process request ended].
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="elapsedTime">The elapsed time.</param>
        protected override void OnProcessRequestEnded(UnforceValuesResponse1 response, TimeSpan elapsedTime)
        {
            base.OnProcessRequestEnded(response, elapsedTime);

            // Elapsed time is logged in whole milliseconds with group separators, for example
            // 1234.6 ms as "1,235".
            Logger.LogInfo(LogCategory.EwsServe, $"{Method} {elapsedTime.TotalMilliseconds:N0}");
            Logger.LogDebug(LogCategory.EwsServe, $"{response} {elapsedTime.TotalMilliseconds:N0}");
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (!_disposed)
            {
                if (disposing)
                {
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
