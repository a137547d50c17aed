/*
 * Abstract base for entities owned by one EwsServer, linked through the required EwsServerId
 * foreign key, which is typed by the same parameter T passed to EntityBase.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Mongoose.Common.Data;

namespace Mongoose.Ews.Server.Data
{
    public abstract class EwsServerItem<T> : EntityBase<T>, IEwsServerItem
    {
      [Required]
      public T EwsServerId { get; set; }

      [Required, ForeignKey(nameof(EwsServerId))]
      public virtual EwsServer EwsServer { get; set; }
    }
}
