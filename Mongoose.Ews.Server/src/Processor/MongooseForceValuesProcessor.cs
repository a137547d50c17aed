/*
 * Handles force-value requests for the base ForceValuesProcessor, writing each value to the data
 * adapter marked as Forced. IsValidId looks up the value item and keeps it on the processor.
 * IsForceable and IsValidValue read that kept item without a null check, so they rely on a
 * successful IsValidId for the same id. ForceValue does the write through the shared ModifyValue
 * extension.
 */
using System;
using Ews.Common;
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using Mongoose.Common;
using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data;

namespace Mongoose.Ews.Server.Processor
{
  public class MongooseForceValuesProcessor : ForceValuesProcessor, IMongooseValueChangeProcessor, IHasDataAdapter, IEwsRequestProcessor, IProcessorValueHelper
  {
    #region Injected Properties

    /// <summary>
    /// The action broker.
    /// </summary>
    protected IActionBroker ActionBroker;
    /// <summary>
    /// The cache.
    /// </summary>
    protected ICache Cache;
    #endregion

    public MongooseForceValuesProcessor()
    {
      this.InjectDataAdapter();
      // InformationProvider is taken from DataAdapter as it stands after InjectDataAdapter, so
      // these two lines must stay in this order.
      this.InformationProvider = this.DataAdapter;

      ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
      Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
      this.ValueValidator = new EwsValueItemValueValidator();
    }

    /// <summary>
    /// Gets or sets the data adapter.
    /// </summary>
    /// <value>The data adapter.</value>
    public EwsServerDataAdapter DataAdapter { get; set; }

    private IProcessorValueDataSource _processorValueDataSource;

    public IProcessorValueDataSource ProcessorValueSource
    {
      // Fetched from the object factory on first read and then reused.
      get => _processorValueDataSource ?? (_processorValueDataSource = MongooseObjectFactory.Current.GetInstance<IProcessorValueDataSource>());
      set
      {
        // The current source is disposed before it is replaced, so the processor owns and releases
        // whatever source it holds.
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

    /// <summary>
    /// Gets the value validator.
    /// </summary>
    /// <value>The validator.</value>
    public EwsValueItemValueValidator ValueValidator { get; }

    /// <summary>
    /// Gets or sets the value item.
    /// </summary>
    /// <value>The value item.</value>
    EwsValueItem IMongooseValueChangeProcessor.ValueItem { get; set; }


    protected override bool IsValidId(string id)
    {
      // Besides answering, this stores the matched value item for the later force steps.
      return this.RetrieveValueItem(id);
    }

    protected override ResultType ForceValue(ValueTypeStateless item)
    {
      return this.ModifyValue(item, true);
    }

    protected override bool IsForceable(string id)
    {
      // Only Forceable allows forcing.
      return ((IMongooseValueChangeProcessor) this).ValueItem.Forceable == EwsValueForceableEnum.Forceable;
    }

    protected override bool IsValidValue(string id, string value)
    {
      return ValueValidator.Validate(value, ((IMongooseValueChangeProcessor) this).ValueItem.Type);
    }

    private bool _disposed;
    protected override void Dispose(bool disposing)
    {
      // The _disposed flag keeps a repeated Dispose from releasing the adapter and value source
      // twice. They are released only when disposing is true.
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
  }
}
