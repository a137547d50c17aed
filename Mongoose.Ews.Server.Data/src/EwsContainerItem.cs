using Ews.Common;
using SxL.Common;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// Mongoose Ews Container Item for a data source
    /// </summary>
    public class EwsContainerItem : EwsCommonDataItem<int>, INamedEwsCommonDataModelItem, IDescription
    {
        /// <summary>
        /// Navigation lists are left null here, unlike EwsEnumItem, so callers must handle null
        /// collections on new instances.
        /// </summary>
        public EwsContainerItem()
        {
            
        }

        /// <summary>
        /// Container item Name
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        /// <summary>
        /// Container item Description
        /// </summary>
        [MaxLength(1023)]
        public string Description { get; set; }

        /// <summary>
        /// Container item Type
        /// </summary>
        public EwsContainerTypeEnum Type { get; set; }

        /// <summary>
        /// EWS Data Model Type
        /// </summary>
        public override EwsDataModelTypeEnum DataModelType { [MethodImpl(MethodImplOptions.AggressiveInlining)]get { return EwsDataModelTypeEnum.ContainerItem; } }

        /// <summary>
        /// Child Container Items
        /// </summary>
        public virtual IList<EwsContainerItem> ContainerItems { get; set; }

        /// <summary>
        /// Child Value Items
        /// </summary>
        public virtual IList<EwsValueItem> ValueItems { get; set; }

        /// <summary>
        /// Child History Items
        /// </summary>
        public virtual IList<EwsHistoryItem> HistoryItems { get; set; }

        /// <summary>
        /// Child Alarm Items
        /// </summary>
        public virtual IList<EwsAlarmItem> AlarmItems { get; set; }

        /// <summary>
        /// Used for display; returns null when Name is unset.
        /// </summary>
        public override string ToString() { return Name; }
    }
}
