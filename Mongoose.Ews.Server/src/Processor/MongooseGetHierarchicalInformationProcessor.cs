/*
 * Answers a hierarchical information request with the chain of container ids above a retrieved
 * item, root first. IsValidId hands the lookup of the requested id to RetrieveItem.
 * ProcessRequest_Subclass then reads ItemRetrieved, walks its parents up to the one without a
 * parent, and numbers the resulting ids from 1. Dispose releases the data adapter and any
 * processor value source.
 */
namespace Mongoose.Ews.Server.Processor
{
    using System.Collections.Generic;
    using Data;
    using global::Ews.Common;
    using global::Ews.Server.Contract;
    using global::Ews.Server.Contract.Processor;
    using Mongoose.Common;
    using Mongoose.Common.Data;

    public class MongooseGetHierarchicalInformationProcessor
        : GetHierarchicalInformationProcessor,
          IMongooseItemRetrieveProcessor,
          IHasDataAdapter,
          IProcessorValueHelper
    {
        protected IActionBroker ActionBroker;
        protected ICache Cache;
        private IProcessorValueDataSource _processorValueDataSource;
        private bool _disposed;

        public MongooseGetHierarchicalInformationProcessor()
        {
            this.InjectDataAdapter();
            this.InformationProvider = this.DataAdapter;
            this.ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
            this.Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
        }

        public EwsServerDataAdapter DataAdapter { get; set; }

        public IProcessorValueDataSource ProcessorValueSource
        {
            get
            {
                return this._processorValueDataSource ?? (this._processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
            }

            set
            {
                this.DisposeOfProcessorValueDataSource();
                this._processorValueDataSource = value;
            }
        }

        private void DisposeOfProcessorValueDataSource()
        {
            if (this._processorValueDataSource == null)
            {
                return;
            }

            this._processorValueDataSource.Dispose();
            this._processorValueDataSource = null;
        }

        /// <summary>
        /// An explicit interface property. ProcessRequest_Subclass reads it through an interface
        /// cast, so it must already hold the item when that method runs.
        /// </summary>
        EwsCommonDataItem<int> IMongooseItemRetrieveProcessor.ItemRetrieved { get; set; }

        protected override GetHierarchicalInformationResponse1 ProcessRequest_Subclass(GetHierarchicalInformationRequest1 request)
        {
            var response = new GetHierarchicalInformationResponse1
                               {
                                   GetHierarchicalInformationResponse = new GetHierarchicalInformationResponse
                                                                            {
                                                                                GetHierarchicalInformationPath =
                                                                                    new List<ItemPathType>()
                                                                            }
                               };

            // Collects parent ids, starting with the nearest parent. The item's own id is never
            // added, and the topmost item's missing parent is recorded as the server's root
            // container id.
            var ids = new List<string>();
            var item = ((IMongooseItemRetrieveProcessor)this).ItemRetrieved;
            while (true)
            {
                if (item.Parent == null)
                {
                    ids.Add(this.DataAdapter.Server.RootContainerItemAlternateId);
                    break;
                }

                ids.Add(item.Parent.AlternateId);
                item = item.Parent;
            }
            // Reversing puts the root first. For item C under B under A, with A having no parent,
            // the ids go from [B, A, root] to [root, A, B].
            ids.Reverse();

            var itemPathTypes = new List<ItemPathType>();
            foreach (var id in ids)
            {
                // Order is one-based and taken from the list size before each add, giving "1", "2"
                // and "3" for the example above.
                itemPathTypes.Add(new ItemPathType { order = (itemPathTypes.Count + 1).ToString(), Value = id });
            }

            // Replaces the empty path list created at the start.
            response.GetHierarchicalInformationResponse.GetHierarchicalInformationPath = itemPathTypes;
            return response;
        }

        protected override bool IsValidId(string id)
        {
            // Validity rests entirely on whether RetrieveItem finds the id.
            return this.RetrieveItem(id);
        }
        
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs on every call. The flag only guards this class's adapter and
            // value source against a second release.
            base.Dispose(disposing);
            if (this._disposed)
            {
                return;
            }

            if (disposing)
            {
                if (this.DataAdapter != null)
                {
                    this.DataAdapter.Dispose();
                }

                this.DisposeOfProcessorValueDataSource();
            }

            this._disposed = true;
        }
    }
}
