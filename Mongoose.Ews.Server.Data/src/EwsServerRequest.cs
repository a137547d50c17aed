/*
 * Entity recording one request against an EWS server: its type, when it was made and by whom (at
 * most 100 characters), its resolution, and an optional completion time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Mongoose.Common;

namespace Mongoose.Ews.Server.Data
{
    public class EwsServerRequest : EwsServerItem<int>
    {
        public EwsServerRequestType RequestType { get; set; }

        public DateTime RequestedOn { get; set; }

        [Required, MaxLength(100)]
        public string RequestedBy { get; set; }

        public EwsServerRequestResolution Resolution { get; set; }

        public DateTime? CompletedOn { get; set; }
    }
}
