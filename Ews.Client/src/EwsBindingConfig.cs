using System.ServiceModel.Channels;

namespace Ews.Client
{
    /// <summary>
    /// Contains the EWS WCF binding attributes
    /// </summary>
    public class EwsBindingConfig
    {
        /// <summary>
        /// MessageVersion property
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// AllowCookies property
        /// </summary>
        public bool AllowCookies { get; set; }

        /// <summary>
        /// MaxBufferPoolSize property
        /// </summary>
        public long MaxBufferPoolSize { get; set; }

        /// <summary>
        /// MaxBufferSize property
        /// </summary>
        public int MaxBufferSize { get; set; }

        /// <summary>
        /// MaxReceivedMessageSize property
        /// </summary>
        public long MaxReceivedMessageSize { get; set; }

        /// <summary>
        /// SendTimeout property
        /// </summary>
        public double SendTimeout { get; set; }

        /// <summary>
        /// OpenTimeout property
        /// </summary>
        public double OpenTimeout { get; set; }

        /// <summary>
        /// ReceiveTimeout property
        /// </summary>
        public double ReceiveTimeout { get; set; }

        /// <summary>
        /// CloseTimeout property
        /// </summary>
        public double CloseTimeout { get; set; }

        /// <summary>
        /// Expect100Continue property
        /// </summary>
        public bool Expect100Continue { get; set; }

    }
}
