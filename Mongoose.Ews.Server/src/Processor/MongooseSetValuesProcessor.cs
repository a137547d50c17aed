/*
 * Writes values to value items. IsValidId loads the item through RetrieveValueItem, which stores
 * it in the ValueItem slot of IMongooseValueChangeProcessor. IsWriteable, IsValidValue and
 * SetValue all read that slot, so each depends on IsValidId having just run for the same id.
 * SetValue refuses items in the Error state with a failed result and otherwise hands the write to
 * ModifyValue.
 */
using System;
using Ews.Common;
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using Mongoose.Common;
using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data;
using SxL.Common;

namespace Mongoose.Ews.Server.Processor
{
    public class MongooseSetValuesProcessor : SetValuesProcessor, IMongooseValueChangeProcessor, IHasDataAdapter, IEwsRequestProcessor, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseSetValuesProcessor()
        {        
            this.InjectDataAdapter();
            InformationProvider = DataAdapter;
            ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
            // The validator is created once here and exposed read-only, and IsValidValue uses it
            // to check each incoming value against the item's type.
            ValueValidator = new EwsValueItemValueValidator();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            get => _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            set
            {
                DisposeOfProcessorValueDataSource();
                _processorValueDataSource = value;
            }
        }

        private void DisposeOfProcessorValueDataSource()
        {
            if (_processorValueDataSource == null) return;
            _processorValueDataSource.Dispose();
            _processorValueDataSource = null;
        }

        public EwsValueItemValueValidator ValueValidator { get; }

        /// <summary>
        /// This explicit interface slot holds the item found for the id currently being processed.
        /// </summary>
        EwsValueItem IMongooseValueChangeProcessor.ValueItem { get; set; }

        protected override ResultType SetValue(ValueTypeStateless item)
        {
            // An item in the Error state gets a failed ResultType carrying the Invalid_Value
            // message, so the refusal is reported in that item's result and not thrown as a fault.
            if (((IMongooseValueChangeProcessor) this).ValueItem.State == EwsValueStateEnum.Error)
            {
                return new ResultType
                {
                    Id = item.Id,
                    Success = false,
                    Message = MessageFactory.GetStringForFaultException(SoapFaultCodes.Invalid_Value)
                };
            }

            return this.ModifyValue(item);
        }

        protected override bool IsValidId(string id)
        {
            // The lookup's return value decides validity, and the lookup also leaves the item in
            // ValueItem for the checks that follow.
            return this.RetrieveValueItem(id);
        }

        protected override bool IsWriteable(string id)
        {
            // Only the Writeable setting passes, and any other setting counts as read-only.
            return ((IMongooseValueChangeProcessor) this).ValueItem.Writeable == EwsValueWriteableEnum.Writeable;
        }

        protected override bool IsValidValue(string id, string value)
        {
            // The string value is checked against the stored item's type, not against anything
            // sent in the request.
            return ValueValidator.Validate(value, ((IMongooseValueChangeProcessor) this).ValueItem.Type);
        }

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_disposed) return;
            if (disposing)
            {
                DataAdapter?.Dispose();
                DisposeOfProcessorValueDataSource();
            }
            _disposed = true;
        }

        #endregion
    }
}
