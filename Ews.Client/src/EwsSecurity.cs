namespace Ews.Client
{
    /// <summary>
    /// Contains the username and password required to establish a WCF session with the xEFDataExchange service
    /// </summary>
    public class EwsSecurity
    {
        /// <summary>
        /// User Name attribute
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Password attribute
        /// </summary>
        public string Password { get; set; }
    }
}
