/*
 * Resolves a container item by alternate id and converts it to the EWS contract type for the
 * requested version. An empty id or the server's root id produces a root folder built from the
 * server record. That root holds every container, value, history and alarm item that has no
 * parent. Any other id is looked up among the adapter's stored container items. IsValidId accepts
 * empty ids and the exact root id without a lookup; any other id must pass the base check and
 * match a stored container item.
 */
using System;
using System.Linq;
using Ews.Common;
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using Mongoose.Common;
using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data;

namespace Mongoose.Ews.Server.Processor
{
    public class MongooseGetContainerItemsProcessor : GetContainerItemsProcessor, IHasDataAdapter, IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetContainerItemsProcessor()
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
                // The source is resolved on first read and reused until it is replaced or
                // disposed.
                return _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            }
            set
            {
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

        protected override ContainerItemType GetContainerItem(string item)
        {
            EwsContainerItem containerItem;

            var ewsServer = DataAdapter.Server;
            var rootContainerItemAlternateId = ewsServer.RootContainerItemAlternateId;
            // An empty or null item means the root. The root comparison ignores letter case, so an
            // id that differs from the root id only in case also yields the root.
            if ((string.IsNullOrEmpty(item)) || item.ToLower() == rootContainerItemAlternateId.ToLower())
            {
                // The root is built on every call and is not stored. Its children are the
                // top-level items, those whose Parent is null.
                containerItem = new EwsContainerItem
                {
                    AlternateId = rootContainerItemAlternateId,
                    Description = ewsServer.RootContainerItemDescription,
                    Type = EwsContainerTypeEnum.Folder,
                    Name = ewsServer.Name,
                    EwsServerId = ewsServer.Id,
                    Parent = null,
                    ContainerItems = DataAdapter.ContainerItems.Where(p => p.Parent == null).ToList(),
                    ValueItems = DataAdapter.ValueItems.Where(x => x.Parent == null).ToList(),
                    HistoryItems = DataAdapter.HistoryItems.Where(x => x.Parent == null).ToList(),
                    AlarmItems = DataAdapter.AlarmItems.Where(x => x.Parent == null).ToList()
                };
            }
            else
            {
                // The lookup matches AlternateId exactly; with no match containerItem stays null
                // and the method returns null.
                containerItem = DataAdapter.ContainerItems.FirstOrDefault(x => x.AlternateId == item);
            }

            // For EWS 1.1 requests a ConceptualProduct container is reported as Undefined. The
            // Type of the item instance is changed before conversion.
            if (containerItem != null && VersionOfRequest == EwsVersion.Ews11 && containerItem.Type == EwsContainerTypeEnum.ConceptualProduct)
            {
                containerItem.Type = EwsContainerTypeEnum.Undefined;
            }

            return (containerItem == null) ? null : containerItem.AsContainerItemType(VersionOfRequest);
        }

        protected override bool IsValidId(string id)
        {
            // Unlike GetContainerItem, this compares the root id with exact case. A root id in
            // different letter case must therefore pass the base check and exist as a stored
            // container item to be valid.
            if (!String.IsNullOrEmpty(id) && !(id == DataAdapter.Server.RootContainerItemAlternateId))
            {
                return base.IsValidId(id) && DataAdapter.ContainerItems.Any(x => x.AlternateId == id);
            }
            return true;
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
