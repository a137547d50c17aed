/*
 * Contract for a request processor that has a data adapter and works on one value item that
 * callers can set, and also exposes a read-only EwsValueItemValueValidator.
 */
namespace Mongoose.Ews.Server.Processor
{
    #region Namespaces
    using Data;
    using global::Ews.Common;
    using global::Ews.Server;
    using global::Ews.Server.Contract.Processor;
    #endregion

    internal interface IMongooseValueChangeProcessor : IHasDataAdapter, IEwsRequestProcessor
    {
        #region Abstract Properties
        EwsValueItem ValueItem
        {
            get;
            set;
        }

        EwsValueItemValueValidator ValueValidator
        {
            get;
        }
        #endregion
    }
}
