using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// Base for every item addressed by AlternateId and placed under a parent container.
    /// </summary>
    public abstract class EwsCommonDataItem<T> : EwsServerItem<T>, IEwsCommonDataModelItem
    {
        #region Abstract Members

        /// <summary>
        /// EWS Data Model Type
        /// </summary>
        [NotMapped]
        public abstract global::Ews.Common.EwsDataModelTypeEnum DataModelType { get; }

        #endregion

        /// <summary>
        /// Capped at 450 characters so the column can be indexed; the index is not unique, so
        /// duplicates are not blocked by the database.
        /// </summary>
        [Required]
        [MaxLength(450)]
        [Index("AlternateId")]
        public string AlternateId { get; set; }

        /// <summary>
        /// Container Item Parent
        /// </summary>
        public virtual EwsContainerItem Parent { get; set; }

        /// <summary>
        /// Time stamp of when parent was assigned/changed
        /// </summary>
        public DateTime ParentChangedAt { get; set; }
    }
}
