using Mongoose.Common.Data;
using Mongoose.Ews.Server.Data.Shared;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// Configuration of one hosted service endpoint; the constructor enables only
    /// GetWebServiceInformation and MD5 hashing by default.
    /// </summary>
    public class EwsServer : EntityBase<int>
    {
        public EwsServer()
        {
            SupportedMethods = new EwsServerMethods
            {
                GetWebServiceInformation = true
            };

            SupportedHashingAlgorithms = new EwsServerHashingAlgorithms
            {
                Md5 = true
            };
        }

        /// <summary>
        /// Name is unique across servers through a unique index.
        /// </summary>
        [Required]
        [MaxLength(255)]
        [Index("Name", 1, IsUnique = true)]
        public string Name { get; set; }

        [Required]
        [MaxLength(1000)]
        public string Address { get; set; }

        /// <summary>
        /// Digest realm used by both the authentication and authorization managers.
        /// </summary>
        public string Realm { get; set; }

        public bool AllowCookies { get; set; }

        public int MaxRecievedMessageSize { get; set; }

        public bool IsLicensed { get; set; }

        [MaxLength(4000)]
        public string AssemblyFile { get; set; }

        [MaxLength(4000)]
        public string ClassName { get; set; }

        /// <summary>
        /// Indicates if this server should auto-start with the Mongoose.Ews.Windows.Service
        /// </summary>
        public bool IsAutoStart { get; set; }

        public bool IsRunning { get; set; }

        /// <summary>
        /// Same 450 length limit as item AlternateId so the root can match an indexed container id.
        /// </summary>
        [Required]
        [MaxLength(450)]
        public string RootContainerItemAlternateId { get; set; }

        [MaxLength(1023)]
        public string RootContainerItemDescription { get; set; }

        public EwsServerMethods SupportedMethods { get; set; }

        public EwsServerHashingAlgorithms SupportedHashingAlgorithms { get; set; }

        /// <summary>
        /// The maximum number of items to return from search or subscription requests.
        /// PageSize is not initialized, so a new instance holds 0, outside the 10 to 1000 range
        /// until set.
        /// </summary>
        [Range(10, 1000)]
        public int PageSize { get; set; }
    }
}
