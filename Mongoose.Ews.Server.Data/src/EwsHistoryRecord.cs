using Ews.Common;
using System;
using System.ComponentModel.DataAnnotations;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// Data Item History Record
    /// </summary>
    public class EwsHistoryRecord : EwsServerItem<int>
    {
        /// <summary>
        /// History item
        /// </summary>
        public virtual EwsHistoryItem EwsHistoryItem { get; set; }

        /// <summary>
        /// Data Item Value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Data Item State
        /// </summary>
        [Required]
        public EwsValueStateEnum State { get; set; }

        /// <summary>
        /// Record timestamp
        /// </summary>
        [Required]
        public DateTime Timestamp { get; set; }
    }
}
