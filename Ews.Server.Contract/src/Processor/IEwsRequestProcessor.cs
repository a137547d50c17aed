namespace Ews.Server.Contract.Processor
{
    /// <summary>
    /// Marks a request processor, so helpers such as CreateDataTypeInconsistendResult can extend every processor.
    /// </summary>
    public interface IEwsRequestProcessor
    {
    }
}
