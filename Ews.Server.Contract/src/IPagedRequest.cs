namespace Ews.Server.Contract
{
    /// <summary>
    /// Inner request of a paged operation. PageSize is set by the server, never read from the wire.
    /// </summary>
    public interface IPagedRequest
    {
        int PageSize { get; set; }

        string GetMoreDataRef();
    }
}
