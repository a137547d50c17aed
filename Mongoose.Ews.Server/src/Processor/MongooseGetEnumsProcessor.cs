/*
 * Answers enum requests for the base GetEnumsProcessor. IsValidId looks up the id across value,
 * history, alarm and enum items and keeps the match on the processor. RetrievEnum then converts
 * that kept item to an EnumsType, but only when it is an enum item. The data adapter and services
 * come from the object factory in the constructor, and the adapter also serves as
 * InformationProvider.
 */
using Ews.Server.Contract;
using Ews.Server.Contract.Processor;
using Mongoose.Common;
using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data;

namespace Mongoose.Ews.Server.Processor
{
  public class MongooseGetEnumsProcessor : GetEnumsProcessor, IMongooseItemRetrieveProcessor, IHasDataAdapter, IProcessorValueHelper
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
    public MongooseGetEnumsProcessor()
    {
      this.InjectDataAdapter();
      this.InformationProvider = this.DataAdapter;

      ActionBroker = MongooseObjectFactory.Current.GetInstance<IActionBroker>();
      Cache = MongooseObjectFactory.Current.GetInstance<ICache>();
    }

    /// <summary>
    /// Gets or sets the data adapter.
    /// </summary>
    /// <value>The data adapter.</value>
    public EwsServerDataAdapter DataAdapter { get; set; }

    private IProcessorValueDataSource _processorValueDataSource;

    public IProcessorValueDataSource ProcessorValueSource
    {
      // Fetched lazily from the object factory on first read. The setter below disposes any
      // current source before replacing it.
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

    #region Properties
    /// <summary>
    /// Gets or sets the item retrieved.
    /// </summary>
    /// <value>The item retrieved.</value>
    EwsCommonDataItem<int> IMongooseItemRetrieveProcessor.ItemRetrieved { get; set; }

    #endregion

    /// <summary>
    /// The item argument is not used. The result depends wholly on the item kept by the last
    /// IsValidId call.
    /// </summary>
    protected override EnumsType RetrievEnum(string item)
    {
      var enumItem = ((IMongooseItemRetrieveProcessor) this).ItemRetrieved as EwsEnumItem;
      // An id that matched a value, history or alarm item passes IsValidId but yields null here.
      if (enumItem == null)
      {
        return null;
      }
      return enumItem.AsEnumsType(VersionOfRequest);
    }

    protected override bool IsValidId(string id)
    {
      // Searches all four item collections, so a valid id here does not by itself mean an enum was
      // found.
      return this.RetrieveItem(id);
    }

    private bool _disposed;
    protected override void Dispose(bool disposing)
    {
      // The base is disposed first. The _disposed flag then stops the adapter and value source
      // from being disposed more than once.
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
