namespace Ews.Server.Contract
{
    /// <summary>
    /// Marks the inner response of a paged operation.
    /// </summary>
    public interface IPagedResponse
    {
    }
}
