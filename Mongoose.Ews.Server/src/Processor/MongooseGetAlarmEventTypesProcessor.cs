/*
 * Returns the names of all alarm event types known to the injected data adapter, sorted by name,
 * for the base processor to put in its response. The constructor injects the adapter, sets it as
 * the information provider, and resolves the action broker and cache from the object factory.
 * Disposal releases the adapter and any processor value source the instance holds.
 */
using System.Collections.Generic;
using System.Linq;
using Ews.Common;
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using Mongoose.Common;
using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data;

namespace Mongoose.Ews.Server.Processor
{
    public class MongooseGetAlarmEventTypesProcessor : GetAlarmEventTypesProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetAlarmEventTypesProcessor()
        {
            this.InjectDataAdapter();
            InformationProvider = DataAdapter;
            ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            get
            {
                // The source is created from the object factory on first read and then reused
                // until it is replaced or disposed.
                return _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            }
            set
            {
                // The previous source is disposed before the new one is stored, so this processor
                // takes ownership of any source assigned to it.
                DisposeOfProcessorValueDataSource();
                _processorValueDataSource = value;
            }
        }
        private void DisposeOfProcessorValueDataSource()
        {
            if (_processorValueDataSource == null)
                return;

            _processorValueDataSource.Dispose();
            _processorValueDataSource = null;
        }

        protected override List<string> GetAlarmEventTypeNames()
        {
            // The names are sorted first and then projected, so duplicate names are kept.
            return DataAdapter.AlarmEventTypes.OrderBy(x => x.Name).Select(x => x.Name).ToList();
        }

        protected override void Dispose(bool disposing)
        {
            // The base class is disposed on every call, and only this class's own cleanup is
            // guarded by the flag.
            base.Dispose(disposing);
            if (_disposed)
                return;

            if (disposing)
            {
                if (DataAdapter != null)
                    DataAdapter.Dispose();
                DisposeOfProcessorValueDataSource();
            }
            _disposed = true;
        }
    }
}
