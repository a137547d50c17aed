/*
 * Contract for a processor that has a data adapter and holds one common data item as its retrieved
 * item, readable and writable.
 */
namespace Mongoose.Ews.Server.Processor
{
    #region Namespaces
    using Data;
    #endregion

    internal interface IMongooseItemRetrieveProcessor : IHasDataAdapter
    {
        #region Abstract Properties
        EwsCommonDataItem<int> ItemRetrieved
        {
            get;
            set;
        }
        #endregion
    }
}
