using Ews.Common;
using SxL.Common;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Mongoose.Ews.Server.Data
{
    /// <summary>
    /// An alarm point in the container hierarchy, optionally linked to the value item it watches.
    /// </summary>
    public class EwsAlarmItem : EwsCommonDataItem<int>, INamedEwsCommonDataModelItem, IDescription
    {
        /// <summary>
        /// Alarm item Name
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        /// <summary>
        /// Alarm item Description
        /// </summary>
        [MaxLength(1023)]
        public string Description { get; set; }

        /// <summary>
        /// Alarm item State
        /// </summary>
        [Required]
        public EwsAlarmStateEnum State { get; set; }

        /// <summary>
        /// Alarm item Transition Model
        /// </summary>
        public AlarmTransitionModel TransitionModel { get; set; }

        /// <summary>
        /// EWS Data Model Type
        /// </summary>
        public override EwsDataModelTypeEnum DataModelType { [MethodImpl(MethodImplOptions.AggressiveInlining)]get { return EwsDataModelTypeEnum.AlarmItem; } }

        /// <summary>
        /// Optional link; nothing in this type requires an alarm to be tied to a value.
        /// </summary>
        public virtual EwsValueItem ValueItem { get; set; }

        public override string ToString() { return Name; }
    }
}
