namespace Mongoose.Process
{
    /// <summary>
    /// The address and credentials of an EWS server, from which a client connection is built.
    /// </summary>
    public interface IEndpoint
    {
        string Address { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
    }
}
