namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// What a server request asks the host to do.
    /// </summary>
    public enum EwsServerRequestType
    {
        Start,
        Stop
    }

    /// <summary>
    /// How a server request ended; Pending until the host takes it up.
    /// </summary>
    public enum EwsServerRequestResolution
    {
        Pending,
        Completed,
        Failed,
        Declined,
        AlreadyStopped,
        NoOp
    }
}
